/*
 * Defines two immutable records and, for each one, a converter that moves it between objects and a
 * big-endian byte stream one field at a time. Each converter keeps Read, Write and AllocationSize
 * in the same field order, so a stream written by Write is read back field for field by Read.
 * AllocationSize adds up the encoded sizes of the fields, so a buffer can be sized before anything
 * is written.
 */
#pragma warning disable 0105

using System.Runtime.CompilerServices;

namespace Bralatra.Sdk.Spark {
    public record PaymentTokenMetadata(
        string identifier,
        string issuerPublicKey,
        string name,
        string ticker,
        uint decimals,
        System.Numerics.BigInteger maxSupply,
        bool isFreezable
    ) {}
}

namespace Bralatra.Sdk.Spark {
    /// <summary>
    /// The field order here is the wire layout: four strings, then decimals, maxSupply and
    /// isFreezable. If the order in Read differs from Write, every field after the first mismatch
    /// is read from the wrong bytes.
    /// </summary>
    class FfiConverterTypePaymentTokenMetadata: FfiConverterRustBuffer<PaymentTokenMetadata> {
        /// <summary>
        /// A single shared instance, so callers use INSTANCE and do not create new converters.
        /// </summary>
        public static FfiConverterTypePaymentTokenMetadata INSTANCE = new FfiConverterTypePaymentTokenMetadata();

        public override PaymentTokenMetadata Read(BigEndianStream stream) {
            return new PaymentTokenMetadata(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterUInt32.INSTANCE.Read(stream),
                FfiConverterTypeu128.INSTANCE.Read(stream),
                FfiConverterBoolean.INSTANCE.Read(stream)
            );
        }

        /// <summary>
        /// Adding or reordering a field of the record requires the same change in Read, Write and
        /// this sum together.
        /// </summary>
        public override int AllocationSize(PaymentTokenMetadata value) {
            return
                FfiConverterString.INSTANCE.AllocationSize(value.identifier) +
                FfiConverterString.INSTANCE.AllocationSize(value.issuerPublicKey) +
                FfiConverterString.INSTANCE.AllocationSize(value.name) +
                FfiConverterString.INSTANCE.AllocationSize(value.ticker) +
                FfiConverterUInt32.INSTANCE.AllocationSize(value.decimals) +
                FfiConverterTypeu128.INSTANCE.AllocationSize(value.maxSupply) +
                FfiConverterBoolean.INSTANCE.AllocationSize(value.isFreezable);
        }

        public override void Write(PaymentTokenMetadata value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.identifier, stream);
            FfiConverterString.INSTANCE.Write(value.issuerPublicKey, stream);
            FfiConverterString.INSTANCE.Write(value.name, stream);
            FfiConverterString.INSTANCE.Write(value.ticker, stream);
            FfiConverterUInt32.INSTANCE.Write(value.decimals, stream);
            // The BigInteger supply is encoded through the u128 converter.
            FfiConverterTypeu128.INSTANCE.Write(value.maxSupply, stream);
            FfiConverterBoolean.INSTANCE.Write(value.isFreezable, stream);
        }
    }
}


namespace Bralatra.Sdk.Spark {
    public record PerBranchFunding(
        string leafId,
        ulong fundingSats
    ) {}
}

namespace Bralatra.Sdk.Spark {
    class FfiConverterTypePerBranchFunding: FfiConverterRustBuffer<PerBranchFunding> {
        public static FfiConverterTypePerBranchFunding INSTANCE = new FfiConverterTypePerBranchFunding();

        /// <summary>
        /// Reads the leaf id string first and then the 64-bit satoshi amount, in the same order
        /// that Write uses below.
        /// </summary>
        public override PerBranchFunding Read(BigEndianStream stream) {
            return new PerBranchFunding(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterUInt64.INSTANCE.Read(stream)
            );
        }

        public override int AllocationSize(PerBranchFunding value) {
            return
                FfiConverterString.INSTANCE.AllocationSize(value.leafId) +
                FfiConverterUInt64.INSTANCE.AllocationSize(value.fundingSats);
        }

        public override void Write(PerBranchFunding value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.leafId, stream);
            FfiConverterUInt64.INSTANCE.Write(value.fundingSats, stream);
        }
    }
}
