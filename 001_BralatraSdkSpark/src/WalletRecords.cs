/*
 * Serializes two wallet records to and from a big-endian byte stream. Each converter writes a
 * record's fields back to back through its field types' converters, and WalletSetup nests the
 * Wallet converter inside its own.
 */
namespace Bralatra.Sdk.Spark {
    public record Wallet(Seed seed, string label) {
    }
    class FfiConverterTypeWallet : FfiConverterRustBuffer<Wallet> {
        public static FfiConverterTypeWallet INSTANCE = new FfiConverterTypeWallet();

        /// <summary>
        /// Reads the seed and then the label, the same order Write uses, because the stream carries
        /// no field names.
        /// </summary>
        public override Wallet Read(BigEndianStream stream) {
            return new Wallet(FfiConverterTypeSeed.INSTANCE.Read(stream), FfiConverterString.INSTANCE.Read(stream));
        }

        /// <summary>
        /// The size is just the sum of both fields' sizes, with no header added.
        /// </summary>
        public override int AllocationSize(Wallet value) {
            return FfiConverterTypeSeed.INSTANCE.AllocationSize(value.seed) + FfiConverterString.INSTANCE.AllocationSize(value.label);
        }

        public override void Write(Wallet value, BigEndianStream stream) {
            FfiConverterTypeSeed.INSTANCE.Write(value.seed, stream);
            FfiConverterString.INSTANCE.Write(value.label, stream);
        }
    }
    public record WalletSetup(Wallet wallet, byte[]? credentialId) {
    }
    class FfiConverterTypeWalletSetup : FfiConverterRustBuffer<WalletSetup> {
        public static FfiConverterTypeWalletSetup INSTANCE = new FfiConverterTypeWalletSetup();

        public override WalletSetup Read(BigEndianStream stream) {
            // Decodes the whole nested wallet first, then the credential id, which may come back
            // null.
            return new WalletSetup(FfiConverterTypeWallet.INSTANCE.Read(stream), FfiConverterOptionalByteArray.INSTANCE.Read(stream));
        }

        public override int AllocationSize(WalletSetup value) {
            return FfiConverterTypeWallet.INSTANCE.AllocationSize(value.wallet) + FfiConverterOptionalByteArray.INSTANCE.AllocationSize(value.credentialId);
        }

        /// <summary>
        /// Uses the same field order that Read expects.
        /// </summary>
        public override void Write(WalletSetup value, BigEndianStream stream) {
            FfiConverterTypeWallet.INSTANCE.Write(value.wallet, stream);
            FfiConverterOptionalByteArray.INSTANCE.Write(value.credentialId, stream);
        }
    }
}
