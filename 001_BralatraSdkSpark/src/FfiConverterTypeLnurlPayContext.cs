/*
 * Converts a LnurlPayContext to and from a big-endian byte stream by handing each field to that
 * field's own converter, in the fixed order payRequest, comment, successAction. Read, Write and
 * AllocationSize must all use the same fields in that order. AllocationSize adds up each field's
 * byte count so a buffer can be sized before Write fills it.
 */
namespace Bralatra.Sdk.Spark {
    class FfiConverterTypeLnurlPayContext : FfiConverterRustBuffer<LnurlPayContext> {
        public static FfiConverterTypeLnurlPayContext INSTANCE = new FfiConverterTypeLnurlPayContext();

        public override LnurlPayContext Read(BigEndianStream stream) {
            // C# evaluates constructor arguments left to right, so the stream is read in the same
            // field order that Write uses.
            return new LnurlPayContext(
                FfiConverterTypeLnurlPayRequestDetails.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterOptionalTypeSuccessAction.INSTANCE.Read(stream)
            );
        }

        public override int AllocationSize(LnurlPayContext value)
        {
            return
                FfiConverterTypeLnurlPayRequestDetails.INSTANCE.AllocationSize(value.payRequest) +
                FfiConverterOptionalString.INSTANCE.AllocationSize(value.comment) +
                FfiConverterOptionalTypeSuccessAction.INSTANCE.AllocationSize(value.successAction);
        }

        public override void Write(LnurlPayContext value, BigEndianStream stream) {
            FfiConverterTypeLnurlPayRequestDetails.INSTANCE.Write(value.payRequest, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.comment, stream);
            FfiConverterOptionalTypeSuccessAction.INSTANCE.Write(value.successAction, stream);
        }
    }
}
