// The errors a callback implementation declares, and the session a SessionStore keeps.

#nullable enable

using System;
using Bralatra.Sdk.Spark;

namespace Bralatra.Sdk.Spark {
    /// <summary>
    /// SignerException is the declared error type for signer callbacks. Its constructor is private,
    /// so only types nested inside it, such as Generic, can derive from it. The converter below
    /// handles exactly those variants.
    /// </summary>
    public class SignerException: UniffiException {
        private SignerException(string Message) : base(Message) {
        }

        public class Generic: SignerException {
            public string v1;
            public Generic(string v1) : base("@v1=" + v1) {
                this.v1 = v1;
            }
        }
    }

    /// <summary>
    /// Encodes a SignerException as a 4-byte big-endian int tag followed by that variant's fields.
    /// Tag 1 is Generic, and it is the only tag Read, AllocationSize and Write accept. INSTANCE is
    /// the one shared converter the trampolines use.
    /// </summary>
    internal class FfiConverterTypeSignerError : FfiConverterRustBuffer<SignerException>, CallStatusErrorHandler<SignerException> {
        public static FfiConverterTypeSignerError INSTANCE = new FfiConverterTypeSignerError();

        /// <summary>
        /// Read takes the tag first and only then the payload, so it must consume bytes in the
        /// order Write produced them. Any tag other than 1, such as 0 or 2, throws
        /// InternalException instead of guessing a variant.
        /// </summary>
        public override SignerException Read(BigEndianStream stream) {
            var value = stream.ReadInt();
            switch (value) {
                case 1: return new SignerException.Generic(FfiConverterString.INSTANCE.Read(stream));
                default: throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeSignerError.Read()", value));
            }
        }

        /// <summary>
        /// Counts exactly what Write emits: 4 bytes for the tag plus the encoded size of v1. A
        /// Generic with an empty string therefore costs 4 plus whatever an empty string costs in
        /// FfiConverterString.
        /// </summary>
        public override int AllocationSize(SignerException value) {
            switch (value) {
                case SignerException.Generic variant_value:
                    return 4 + FfiConverterString.INSTANCE.AllocationSize(variant_value.v1);
                default: throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeSignerError.AllocationSize()", value));
            }
        }

        /// <summary>
        /// Writes the tag 1 before the string, the same order Read expects. A SignerException that
        /// is not Generic cannot be written and throws InternalException.
        /// </summary>
        public override void Write(SignerException value, BigEndianStream stream) {
            switch (value) {
                case SignerException.Generic variant_value:
                    stream.WriteInt(1);
                    FfiConverterString.INSTANCE.Write(variant_value.v1, stream);
                    break;
                default: throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeSignerError.Write()", value));
            }
        }
    }
}

// SessionStore.cs names these namespaces in its usings; only uniffi.bralatra_sdk_common
// holds anything.
namespace Uniffi.FfiConverters {
}

namespace uniffi.bralatra_sdk_common {
    // No caller reads or writes a field of a session, so none is declared and it crosses empty.
    public record Session() {
    }

    /// <summary>
    /// A session crosses as zero bytes. Write emits nothing, AllocationSize reports 0 to match, and
    /// Read consumes nothing and returns a fresh Session. Whatever session a store returns, the
    /// other side receives an empty one. Because the record has no members, any two Session values
    /// compare equal.
    /// </summary>
    internal class FfiConverterTypeSession: FfiConverterRustBuffer<Session> {
        public static FfiConverterTypeSession INSTANCE = new FfiConverterTypeSession();

        public override Session Read(BigEndianStream stream) {
            return new Session();
        }

        public override int AllocationSize(Session value) {
            return 0;
        }

        public override void Write(Session value, BigEndianStream stream) {
        }
    }

    /// <summary>
    /// The declared error type for SessionStore callbacks. It has the same shape as SignerException
    /// but is a separate hierarchy, so a catch for one never catches the other.
    /// </summary>
    public class SessionStoreException: UniffiException {
        private SessionStoreException(string Message) : base(Message) {
        }

        public class Generic: SessionStoreException {
            public string v1;
            public Generic(string v1) : base("@v1=" + v1) {
                this.v1 = v1;
            }
        }
    }

    /// <summary>
    /// Same wire layout as FfiConverterTypeSignerError: an int tag, where 1 means Generic, followed
    /// by the string v1.
    /// </summary>
    internal class FfiConverterTypeSessionStoreError : FfiConverterRustBuffer<SessionStoreException>, CallStatusErrorHandler<SessionStoreException> {
        public static FfiConverterTypeSessionStoreError INSTANCE = new FfiConverterTypeSessionStoreError();

        /// <summary>
        /// An unknown tag throws InternalException. Reading continues past the tag only for tag 1.
        /// </summary>
        public override SessionStoreException Read(BigEndianStream stream) {
            var value = stream.ReadInt();
            switch (value) {
                case 1: return new SessionStoreException.Generic(FfiConverterString.INSTANCE.Read(stream));
                default: throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeSessionStoreError.Read()", value));
            }
        }

        /// <summary>
        /// The 4 bytes of the tag plus the string's size, matching what Write below emits.
        /// </summary>
        public override int AllocationSize(SessionStoreException value) {
            switch (value) {
                case SessionStoreException.Generic variant_value:
                    return 4 + FfiConverterString.INSTANCE.AllocationSize(variant_value.v1);
                default: throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeSessionStoreError.AllocationSize()", value));
            }
        }

        /// <summary>
        /// Writes tag then string. A variant other than Generic throws InternalException.
        /// </summary>
        public override void Write(SessionStoreException value, BigEndianStream stream) {
            switch (value) {
                case SessionStoreException.Generic variant_value:
                    stream.WriteInt(1);
                    FfiConverterString.INSTANCE.Write(variant_value.v1, stream);
                    break;
                default: throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeSessionStoreError.Write()", value));
            }
        }
    }
}
