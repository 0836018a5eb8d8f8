/*
 * Defines two tagged unions and converts each one to and from a byte stream: a signed Transfer or
 * Token, and a transfer target that is Spark, Lightning or CoopExit. Each converter writes an int
 * tag first, then writes each payload field in declaration order through the converter for that
 * field's type. Read dispatches on the same tag and reads the fields back in that same order.
 * AllocationSize mirrors Write field by field, so the three methods of a converter must change
 * together or sizes and offsets drift apart.
 */
namespace Bralatra.Sdk.Spark;

using System.Runtime.CompilerServices;

#pragma warning disable 8625











/// <summary>
/// The base record has a public constructor and is not sealed, so a value may be some other
/// subclass; the converters below reject any such value.
/// </summary>
public record TransferSignature() {
    public record Transfer(ExternalPreparedTransfer signed): TransferSignature;
    public record Token(ExternalPreparedTokenTransaction signed): TransferSignature;
}

/// <summary>
/// Tags are 1 for Transfer and 2 for Token. These numbers are the wire format, so renumbering or
/// reordering cases breaks data exchanged with the other side.
/// </summary>
class FfiConverterTypeTransferSignature: FfiConverterRustBuffer<TransferSignature> {
    /// <summary>
    /// Shared stateless instance; the converter keeps no fields, so one object serves every call.
    /// </summary>
    public static FfiConverterRustBuffer<TransferSignature> INSTANCE = new FfiConverterTypeTransferSignature();

    /// <summary>
    /// Consumes the tag and then exactly one nested payload, leaving the stream positioned after
    /// this value for whatever follows.
    /// </summary>
    public override TransferSignature Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1:
                return new TransferSignature.Transfer(
                    FfiConverterTypeExternalPreparedTransfer.INSTANCE.Read(stream)
                );
            case 2:
                return new TransferSignature.Token(
                    FfiConverterTypeExternalPreparedTokenTransaction.INSTANCE.Read(stream)
                );
            // An unknown tag, for example 3 or 0, means the stream and this converter disagree on
            // the layout, so reading stops instead of guessing.
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeTransferSignature.Read()");
        }
    }

    /// <summary>
    /// The 4 counts the int tag written by WriteInt, and the rest is the payload's own size. Keep
    /// this in step with Write.
    /// </summary>
    public override int AllocationSize(TransferSignature value) {
        switch(value) {
            case TransferSignature.Transfer(var signed):
                return 4
                + FfiConverterTypeExternalPreparedTransfer.INSTANCE.AllocationSize(signed);
            case TransferSignature.Token(var signed):
                return 4
                + FfiConverterTypeExternalPreparedTokenTransaction.INSTANCE.AllocationSize(signed);
            default:
                // Reached for null, because positional patterns do not match null, and for any
                // subclass not listed.
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeTransferSignature.AllocationSize()");
        }
    }

    public override void Write(TransferSignature value, BigEndianStream stream) {
        switch(value) {
            case TransferSignature.Transfer(var signed):
                // The tag must be written before the payload because Read needs it to pick which
                // payload converter to run.
                stream.WriteInt(1);
                FfiConverterTypeExternalPreparedTransfer.INSTANCE.Write(signed, stream);
                break;
            case TransferSignature.Token(var signed):
                stream.WriteInt(2);
                FfiConverterTypeExternalPreparedTokenTransaction.INSTANCE.Write(signed, stream);
                break;
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeTransferSignature.Write()");
        }
    }




}



/// <summary>
/// Tags are 1 for Spark, 2 for Lightning and 3 for CoopExit. The optional fields are written
/// through Optional converters, so null is encoded rather than rejected.
/// </summary>
public record TransferTarget() {
    public record Spark(string address, string? sparkInvoice): TransferTarget;
    public record Lightning(string bolt11, LnurlPayContext? lnurlPay, FeePolicy feePolicy, uint? completionTimeoutSecs): TransferTarget;
    public record CoopExit(string address, SendOnchainFeeQuote feeQuote, OnchainConfirmationSpeed confirmationSpeed): TransferTarget;
}

/// <summary>
/// Every case writes its fields in the order of the record's positional parameters. Read relies on
/// that order, since fields carry no names on the wire.
/// </summary>
class FfiConverterTypeTransferTarget: FfiConverterRustBuffer<TransferTarget> {
    public static FfiConverterRustBuffer<TransferTarget> INSTANCE = new FfiConverterTypeTransferTarget();

    /// <summary>
    /// Example: tag 2 is followed by bolt11, then an optional LNURL context, a FeePolicy and an
    /// optional timeout, read in that order into Lightning.
    /// </summary>
    public override TransferTarget Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1:
                return new TransferTarget.Spark(
                    FfiConverterString.INSTANCE.Read(stream),
                    FfiConverterOptionalString.INSTANCE.Read(stream)
                );
            case 2:
                return new TransferTarget.Lightning(
                    FfiConverterString.INSTANCE.Read(stream),
                    FfiConverterOptionalTypeLnurlPayContext.INSTANCE.Read(stream),
                    FfiConverterTypeFeePolicy.INSTANCE.Read(stream),
                    FfiConverterOptionalUInt32.INSTANCE.Read(stream)
                );
            case 3:
                return new TransferTarget.CoopExit(
                    FfiConverterString.INSTANCE.Read(stream),
                    FfiConverterTypeSendOnchainFeeQuote.INSTANCE.Read(stream),
                    FfiConverterTypeOnchainConfirmationSpeed.INSTANCE.Read(stream)
                );
            // Tags outside 1 to 3 throw, so adding a variant requires a new case in all three
            // methods.
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeTransferTarget.Read()");
        }
    }

    /// <summary>
    /// For a Spark target the size is 4 plus the size of address plus the size of the optional
    /// invoice. A null invoice still contributes whatever the optional converter reports for an
    /// absent value.
    /// </summary>
    public override int AllocationSize(TransferTarget value) {
        switch(value) {
            case TransferTarget.Spark(var address, var sparkInvoice):
                return 4
                + FfiConverterString.INSTANCE.AllocationSize(address)
                + FfiConverterOptionalString.INSTANCE.AllocationSize(sparkInvoice);
            // The deconstruction order must match the Lightning parameter list, or sizes are
            // summed for the wrong converters.
            case TransferTarget.Lightning(var bolt11, var lnurlPay, var feePolicy, var completionTimeoutSecs):
                return 4
                + FfiConverterString.INSTANCE.AllocationSize(bolt11)
                + FfiConverterOptionalTypeLnurlPayContext.INSTANCE.AllocationSize(lnurlPay)
                + FfiConverterTypeFeePolicy.INSTANCE.AllocationSize(feePolicy)
                + FfiConverterOptionalUInt32.INSTANCE.AllocationSize(completionTimeoutSecs);
            case TransferTarget.CoopExit(var address, var feeQuote, var confirmationSpeed):
                return 4
                + FfiConverterString.INSTANCE.AllocationSize(address)
                + FfiConverterTypeSendOnchainFeeQuote.INSTANCE.AllocationSize(feeQuote)
                + FfiConverterTypeOnchainConfirmationSpeed.INSTANCE.AllocationSize(confirmationSpeed);
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeTransferTarget.AllocationSize()");
        }
    }

    /// <summary>
    /// Writes the tag, then the fields, in the same order Read expects, using the same converters
    /// AllocationSize measured.
    /// </summary>
    public override void Write(TransferTarget value, BigEndianStream stream) {
        switch(value) {
            case TransferTarget.Spark(var address, var sparkInvoice):
                stream.WriteInt(1);
                FfiConverterString.INSTANCE.Write(address, stream);
                FfiConverterOptionalString.INSTANCE.Write(sparkInvoice, stream);
                break;
            // completionTimeoutSecs is a nullable uint and goes through the optional converter, so
            // an absent timeout is encoded rather than rejected.
            case TransferTarget.Lightning(var bolt11, var lnurlPay, var feePolicy, var completionTimeoutSecs):
                stream.WriteInt(2);
                FfiConverterString.INSTANCE.Write(bolt11, stream);
                FfiConverterOptionalTypeLnurlPayContext.INSTANCE.Write(lnurlPay, stream);
                FfiConverterTypeFeePolicy.INSTANCE.Write(feePolicy, stream);
                FfiConverterOptionalUInt32.INSTANCE.Write(completionTimeoutSecs, stream);
                break;
            case TransferTarget.CoopExit(var address, var feeQuote, var confirmationSpeed):
                stream.WriteInt(3);
                FfiConverterString.INSTANCE.Write(address, stream);
                FfiConverterTypeSendOnchainFeeQuote.INSTANCE.Write(feeQuote, stream);
                FfiConverterTypeOnchainConfirmationSpeed.INSTANCE.Write(confirmationSpeed, stream);
                break;
            // Null or an unlisted subclass cannot be encoded and throws before anything is written
            // for it.
            default:
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeTransferTarget.Write()");
        }
    }




}
#pragma warning restore 8625
