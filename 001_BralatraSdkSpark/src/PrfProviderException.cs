/*
 * Defines the errors a PRF provider can report and converts them to and from a big-endian buffer.
 * Each error kind is a nested subclass of PrfProviderException. Three kinds carry no data, and six
 * carry one string, kept in the public field v1 and also put into the exception message. The
 * converter encodes a kind as a 4-byte tag from 1 to 9, followed by that string for the kinds that
 * carry one. Read, AllocationSize and Write must keep the same numbering and field order. The
 * converter also implements CallStatusErrorHandler for this exception type.
 */
using Bralatra.Sdk.Spark;



namespace Bralatra.Sdk.Spark
{
    using System;

    
    /// <summary>
    /// Both constructors are private, so only the nested classes can derive from this base. Callers
    /// tell error kinds apart by matching on the nested type.
    /// </summary>
    public class PrfProviderException: UniffiException {
        /// <summary>
        /// Used implicitly by the three data-less kinds, which declare no constructor of their own.
        /// </summary>
        private PrfProviderException() {
        }

        /// <summary>
        /// Used by the string-carrying kinds to set the exception message.
        /// </summary>
        private PrfProviderException(string Message) : base(Message) {
        }

        // Each variant is a nested class
        public class PrfNotSupported: PrfProviderException {
        }

        /// <summary>
        /// Encoded as tag 2 and carries nothing after it.
        /// </summary>
        public class UserCancelled: PrfProviderException {
        }

        /// <summary>
        /// Encoded as tag 3 and carries nothing after it.
        /// </summary>
        public class UserTimedOut: PrfProviderException {
        }

        public class CredentialNotFound: PrfProviderException {
            /// <summary>
            /// Write sends this field, not the message. Assigning a new value after construction
            /// changes what is encoded, while Message keeps the original text.
            /// </summary>
            public string v1;
            public CredentialNotFound(string v1) : base("@v1=" + v1) {
                this.v1 = v1;
            }
        }

        /// <summary>
        /// Encoded as tag 5, followed by v1.
        /// </summary>
        public class AuthenticationFailed: PrfProviderException {
            public string v1;
            public AuthenticationFailed(string v1) : base("@v1=" + v1) {
                this.v1 = v1;
            }
        }

        /// <summary>
        /// Encoded as tag 6, followed by v1.
        /// </summary>
        public class PrfEvaluationFailed: PrfProviderException {
            public string v1;
            public PrfEvaluationFailed(string v1) : base("@v1=" + v1) {
                this.v1 = v1;
            }
        }

        /// <summary>
        /// Encoded as tag 7, followed by v1.
        /// </summary>
        public class Configuration: PrfProviderException {
            public string v1;
            public Configuration(string v1) : base("@v1=" + v1) {
                this.v1 = v1;
            }
        }

        /// <summary>
        /// Encoded as tag 8, followed by v1.
        /// </summary>
        public class CredentialAlreadyExists: PrfProviderException {
            public string v1;
            public CredentialAlreadyExists(string v1) : base("@v1=" + v1) {
                this.v1 = v1;
            }
        }

        /// <summary>
        /// Encoded as tag 9, followed by v1.
        /// </summary>
        public class Generic: PrfProviderException {
            public string v1;
            public Generic(string v1) : base("@v1=" + v1) {
                this.v1 = v1;
            }
        }
    }

    /// <summary>
    /// Tags are the variants' positions from 1 to 9 in the order they are declared above. Adding or
    /// reordering a kind means updating all three switches below in step.
    /// </summary>
    internal class FfiConverterTypePrfProviderError : FfiConverterRustBuffer<PrfProviderException>, CallStatusErrorHandler<PrfProviderException> {
        /// <summary>
        /// The converter keeps no per-call state, so this single instance is shared.
        /// </summary>
        public static FfiConverterTypePrfProviderError INSTANCE = new FfiConverterTypePrfProviderError();

        public override PrfProviderException Read(BigEndianStream stream) {
            // The first 4 bytes name the kind. Only kinds 4 to 9 read a following string from the
            // stream.
            var value = stream.ReadInt();
            switch (value) {
                
                // Kinds 1 to 3 consume nothing beyond the tag, so the stream is left right after
                // it.
                case 1: return new PrfProviderException.PrfNotSupported();
                case 2: return new PrfProviderException.UserCancelled();
                case 3: return new PrfProviderException.UserTimedOut();
                case 4: return new PrfProviderException.CredentialNotFound(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                case 5: return new PrfProviderException.AuthenticationFailed(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                case 6: return new PrfProviderException.PrfEvaluationFailed(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                case 7: return new PrfProviderException.Configuration(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                case 8: return new PrfProviderException.CredentialAlreadyExists(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                case 9: return new PrfProviderException.Generic(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                    // Tags such as 0 or 10 match no kind, so the buffer cannot be decoded.
                    default: throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypePrfProviderError.Read()", value));
            }
        }

        /// <summary>
        /// The data-less kinds take exactly 4 bytes. The others take 4 plus the size the string
        /// converter reports for v1.
        /// </summary>
        public override int AllocationSize(PrfProviderException value) {
            switch (value) {
                
                case PrfProviderException.PrfNotSupported variant_value:
                    return 4;
                case PrfProviderException.UserCancelled variant_value:
                    return 4;
                case PrfProviderException.UserTimedOut variant_value:
                    return 4;
                case PrfProviderException.CredentialNotFound variant_value:
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(variant_value.v1);
                case PrfProviderException.AuthenticationFailed variant_value:
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(variant_value.v1);
                case PrfProviderException.PrfEvaluationFailed variant_value:
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(variant_value.v1);
                case PrfProviderException.Configuration variant_value:
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(variant_value.v1);
                case PrfProviderException.CredentialAlreadyExists variant_value:
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(variant_value.v1);
                case PrfProviderException.Generic variant_value:
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(variant_value.v1);
                // A null value also ends up here, since type patterns never match null.
                default: throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypePrfProviderError.AllocationSize()", value));
            }
        }

        /// <summary>
        /// Each case writes the tag Read expects for that kind, then v1 where the kind carries one.
        /// </summary>
        public override void Write(PrfProviderException value, BigEndianStream stream) {
            switch (value) {
                
                case PrfProviderException.PrfNotSupported variant_value:
                    // Only the tag is written, which matches Read reading nothing further for tag
                    // 1.
                    stream.WriteInt(1);
                    break;
                case PrfProviderException.UserCancelled variant_value:
                    stream.WriteInt(2);
                    break;
                case PrfProviderException.UserTimedOut variant_value:
                    stream.WriteInt(3);
                    break;
                case PrfProviderException.CredentialNotFound variant_value:
                    stream.WriteInt(4);
                    // The string written comes from v1, so it matches what AllocationSize measured
                    // for the same field.
                    FfiConverterString.INSTANCE.Write(variant_value.v1, stream);
                    break;
                case PrfProviderException.AuthenticationFailed variant_value:
                    stream.WriteInt(5);
                    FfiConverterString.INSTANCE.Write(variant_value.v1, stream);
                    break;
                case PrfProviderException.PrfEvaluationFailed variant_value:
                    stream.WriteInt(6);
                    FfiConverterString.INSTANCE.Write(variant_value.v1, stream);
                    break;
                case PrfProviderException.Configuration variant_value:
                    stream.WriteInt(7);
                    FfiConverterString.INSTANCE.Write(variant_value.v1, stream);
                    break;
                case PrfProviderException.CredentialAlreadyExists variant_value:
                    stream.WriteInt(8);
                    FfiConverterString.INSTANCE.Write(variant_value.v1, stream);
                    break;
                case PrfProviderException.Generic variant_value:
                    stream.WriteInt(9);
                    FfiConverterString.INSTANCE.Write(variant_value.v1, stream);
                    break;
                // Reached for null, or for any exception object that is none of the nine kinds.
                default: throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypePrfProviderError.Write()", value));
            }
        }
    }
}
