/*
 * Defines the closed set of passkey failures that come back from native code as exceptions. Each
 * nested variant keeps its payload in public fields and hands the base class a message built from
 * "@field=value" pairs, so callers can match on the variant type and read the fields instead of
 * parsing text.
 */
namespace Bralatra.Sdk.Spark
{
    using System;

    /// <summary>
    /// The passkey errors, tags 1 to 11 in the order FfiConverterTypePasskeyError reads them.
    /// Private constructors keep the set closed to the nested variants.
    /// </summary>
    public class PasskeyException: UniffiException {
        /// <summary>
        /// Only the nested variants below can reach these constructors, since nested types can see
        /// private members of their enclosing class.
        /// </summary>
        private PasskeyException() {
        }

        /// <summary>
        /// Every variant uses this overload, so the message is always the "@..." text the variant
        /// builds.
        /// </summary>
        private PasskeyException(string Message) : base(Message) {
        }

        /// <summary>
        /// Wraps the provider's own exception; the message embeds that exception's string form.
        /// </summary>
        public class Prf: PasskeyException {
            public PrfProviderException v1;
            public Prf(PrfProviderException v1) : base("@v1=" + v1) {
                this.v1 = v1;
            }
        }
        public class RelayConnectionFailed: PasskeyException {
            public string v1;
            public RelayConnectionFailed(string v1) : base("@v1=" + v1) {
                this.v1 = v1;
            }
        }
        public class NostrWriteFailed: PasskeyException {
            public string v1;
            public NostrWriteFailed(string v1) : base("@v1=" + v1) {
                this.v1 = v1;
            }
        }
        public class NostrReadFailed: PasskeyException {
            public string v1;
            public NostrReadFailed(string v1) : base("@v1=" + v1) {
                this.v1 = v1;
            }
        }
        public class KeyDerivationException: PasskeyException {
            public string v1;
            public KeyDerivationException(string v1) : base("@v1=" + v1) {
                this.v1 = v1;
            }
        }
        public class InvalidPrfOutput: PasskeyException {
            public string v1;
            public InvalidPrfOutput(string v1) : base("@v1=" + v1) {
                this.v1 = v1;
            }
        }
        public class MnemonicException: PasskeyException {
            public string v1;
            public MnemonicException(string v1) : base("@v1=" + v1) {
                this.v1 = v1;
            }
        }
        public class InvalidSalt: PasskeyException {
            public string v1;
            public InvalidSalt(string v1) : base("@v1=" + v1) {
                this.v1 = v1;
            }
        }
        /// <summary>
        /// Concatenating a byte[] into a string gives its type name, not its bytes, so the
        /// credential id can only be read from the credentialId field; source holds the
        /// PrfProviderException passed in with it.
        /// </summary>
        public class CreatedButNotDerived: PasskeyException {
            public byte[] credentialId;
            public PrfProviderException source;
            public CreatedButNotDerived(byte[] credentialId, PrfProviderException source) : base("@credentialId=" + credentialId + ", @source=" + source) {
                this.credentialId = credentialId;
                this.source = source;
            }
        }
        public class InvalidConfig: PasskeyException {
            public string v1;
            public InvalidConfig(string v1) : base("@v1=" + v1) {
                this.v1 = v1;
            }
        }
        public class Generic: PasskeyException {
            public string v1;
            public Generic(string v1) : base("@v1=" + v1) {
                this.v1 = v1;
            }
        }
    }
}
