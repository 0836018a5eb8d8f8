/*
 * Holds four optional text fields about an LNURL receive and turns them into, and back from, a
 * big-endian byte stream through the optional-string converter. Read, Write and AllocationSize
 * each handle the fields in the record's declaration order.
 */
namespace Bralatra.Sdk.Spark
{
    public record LnurlReceiveMetadata(
        string? nostrZapRequest, 
        string? nostrZapReceipt, 
        string? senderComment, 
        string? lightningAddress
    ) {
    }

    class FfiConverterTypeLnurlReceiveMetadata: FfiConverterRustBuffer<LnurlReceiveMetadata> {
        /// <summary>
        /// Shared instance used by callers; the converter holds no state.
        /// </summary>
        public static FfiConverterTypeLnurlReceiveMetadata INSTANCE = new FfiConverterTypeLnurlReceiveMetadata();

        public override LnurlReceiveMetadata Read(BigEndianStream stream) {
            // The four reads go positionally into the constructor, so stream order maps straight
            // onto parameter order.
            return new LnurlReceiveMetadata(
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream)
            );
        }

        public override int AllocationSize(LnurlReceiveMetadata value) {
            // The buffer size is the sum of the sizes the optional-string converter reports for
            // each field.
            return (
                FfiConverterOptionalString.INSTANCE.AllocationSize(value.nostrZapRequest) +
                FfiConverterOptionalString.INSTANCE.AllocationSize(value.nostrZapReceipt) +
                FfiConverterOptionalString.INSTANCE.AllocationSize(value.senderComment) +
                FfiConverterOptionalString.INSTANCE.AllocationSize(value.lightningAddress)
            );
        }

        /// <summary>
        /// Every field has the same type, so putting these writes out of Read's order would swap
        /// values without any error.
        /// </summary>
        public override void Write(LnurlReceiveMetadata value, BigEndianStream stream) {
            FfiConverterOptionalString.INSTANCE.Write(value.nostrZapRequest, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.nostrZapReceipt, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.senderComment, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.lightningAddress, stream);
        }
    }
}
