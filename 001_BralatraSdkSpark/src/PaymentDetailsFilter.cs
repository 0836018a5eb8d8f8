/*
 * Defines a filter that takes one of three forms (Spark, Token, Lightning) and converts it to and
 * from a big-endian byte stream. Read takes a 4-byte case tag (1, 2 or 3), then each field through
 * its own converter in a fixed order. Write emits the same tag and fields in that same order.
 * AllocationSize adds 4 bytes for the tag to each field's size. All three methods must stay in
 * step, because changing a tag or a field's order in one of them makes later reads decode the
 * wrong bytes.
 */
using System;

namespace Bralatra.Sdk.Spark {
[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Follow upstream naming")]


public record PaymentDetailsFilter
{
    public record Spark(SparkHtlcStatus[]? @htlcStatus, bool? @conversionRefundNeeded): PaymentDetailsFilter {}

    public record Token(bool? @conversionRefundNeeded, string? @txHash, TokenTransactionType? @txType): PaymentDetailsFilter {}

    public record Lightning(SparkHtlcStatus[]? @htlcStatus): PaymentDetailsFilter {}

}
}

namespace Bralatra.Sdk.Spark {









// FfiConverterType for PaymentDetailsFilter
class FfiConverterTypePaymentDetailsFilter: FfiConverterRustBuffer<PaymentDetailsFilter>
{

    /// <summary>
    /// The converter has no instance state, so this single shared instance is reused for every
    /// call.
    /// </summary>
    public static FfiConverterRustBuffer<PaymentDetailsFilter> INSTANCE = new FfiConverterTypePaymentDetailsFilter();

    public override PaymentDetailsFilter Read(BigEndianStream stream)
    {
        // The tag comes first because it decides how many fields follow and which converters read
        // them.
        int value = stream.ReadInt();
        switch (value) {
        case 1:
            // C# evaluates arguments left to right, so htlcStatus is read before
            // conversionRefundNeeded, as Write emits them.
            return new PaymentDetailsFilter.Spark(
                FfiConverterOptionalSequenceTypeSparkHtlcStatus.INSTANCE.Read(stream),
                FfiConverterOptionalBoolean.INSTANCE.Read(stream)
            );
        case 2:
            // For Token, the field order in the stream is conversionRefundNeeded, then txHash,
            // then txType, matching Write.
            return new PaymentDetailsFilter.Token(
                FfiConverterOptionalBoolean.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterOptionalTypeTokenTransactionType.INSTANCE.Read(stream)
            );
        case 3:
            return new PaymentDetailsFilter.Lightning(
                FfiConverterOptionalSequenceTypeSparkHtlcStatus.INSTANCE.Read(stream)
            );
        default:
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePaymentDetailsFilter.Read()", value));
        }
    }
    
    public override int AllocationSize(PaymentDetailsFilter value)
    {
        switch(value) {
        case PaymentDetailsFilter.Spark variant_value:
            // The 4 is the int tag; a Lightning value, for example, needs 4 plus the size of its
            // htlcStatus field.
            return 4
                + FfiConverterOptionalSequenceTypeSparkHtlcStatus.INSTANCE.AllocationSize(variant_value.@htlcStatus)
                + FfiConverterOptionalBoolean.INSTANCE.AllocationSize(variant_value.@conversionRefundNeeded);
        case PaymentDetailsFilter.Token variant_value:
            return 4
                + FfiConverterOptionalBoolean.INSTANCE.AllocationSize(variant_value.@conversionRefundNeeded)
                + FfiConverterOptionalString.INSTANCE.AllocationSize(variant_value.@txHash)
                + FfiConverterOptionalTypeTokenTransactionType.INSTANCE.AllocationSize(variant_value.@txType);
        case PaymentDetailsFilter.Lightning variant_value:
            return 4
                + FfiConverterOptionalSequenceTypeSparkHtlcStatus.INSTANCE.AllocationSize(variant_value.@htlcStatus);
        default:
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePaymentDetailsFilter.AllocationSize()", value));
        }
    }

    public override void Write(PaymentDetailsFilter value, BigEndianStream stream)
    {
        // Type patterns never match null or a plain PaymentDetailsFilter that is not one of the
        // three subtypes, so either one reaches default and throws.
        switch (value) {
        case PaymentDetailsFilter.Spark variant_value:
            // These tag numbers must equal Read's case labels.
            stream.WriteInt(1);
            FfiConverterOptionalSequenceTypeSparkHtlcStatus.INSTANCE.Write(variant_value.@htlcStatus, stream);
            FfiConverterOptionalBoolean.INSTANCE.Write(variant_value.@conversionRefundNeeded, stream);
            break;
        case PaymentDetailsFilter.Token variant_value:
            stream.WriteInt(2);
            FfiConverterOptionalBoolean.INSTANCE.Write(variant_value.@conversionRefundNeeded, stream);
            FfiConverterOptionalString.INSTANCE.Write(variant_value.@txHash, stream);
            FfiConverterOptionalTypeTokenTransactionType.INSTANCE.Write(variant_value.@txType, stream);
            break;
        case PaymentDetailsFilter.Lightning variant_value:
            stream.WriteInt(3);
            FfiConverterOptionalSequenceTypeSparkHtlcStatus.INSTANCE.Write(variant_value.@htlcStatus, stream);
            break;
        default:
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePaymentDetailsFilter.Write()", value)    );
        }
    }
}
}
