/*
 * Converts the UnsignedTransferPackage union between its C# subclasses and the big-endian buffer
 * used to pass it across the foreign-function boundary. Each of the five variants is stored as an
 * integer tag, 1 to 5, followed by its fields, and each field is handled by the converter
 * singleton for its type. Read, AllocationSize and Write must agree on the tag for each variant,
 * the order of its fields and the converter used for each field. If one of them changes without
 * the other two, later bytes are misread.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;

namespace Bralatra.Sdk.Spark {
/// <summary>
/// Supplies only the variant-specific logic on top of FfiConverterRustBuffer; it keeps no instance
/// state.
/// </summary>
internal class FfiConverterTypeUnsignedTransferPackage: FfiConverterRustBuffer<UnsignedTransferPackage> {
    /// <summary>
    /// Shared instance through which other converters and callers reach this one; since the class
    /// holds no fields, one object serves every call.
    /// </summary>
    public static FfiConverterRustBuffer<UnsignedTransferPackage> INSTANCE = new FfiConverterTypeUnsignedTransferPackage();

    public override UnsignedTransferPackage Read(BigEndianStream stream) {
        // The tag is read first because it alone decides which constructor runs and which field
        // list follows.
        var value = stream.ReadInt();
        switch (value) {
            case 1:
            // C# evaluates arguments left to right, so these reads consume the stream in exactly
            // the order written here. Reordering arguments would shift every later field.
            return new UnsignedTransferPackage.Swap(
                FfiConverterTypeExternalPrepareTransferRequest.INSTANCE.Read(stream),
                FfiConverterSequenceUInt64.INSTANCE.Read(stream),
                FfiConverterUInt64.INSTANCE.Read(stream),
                FfiConverterUInt64.INSTANCE.Read(stream)
                );
            // Transfer reads both amounts before the target, while Swap reads its sequence before
            // the amounts; each order must stay identical to the matching Write case.
            case 2:
            return new UnsignedTransferPackage.Transfer(
                FfiConverterTypeExternalPrepareTransferRequest.INSTANCE.Read(stream),
                FfiConverterUInt64.INSTANCE.Read(stream),
                FfiConverterUInt64.INSTANCE.Read(stream),
                FfiConverterTypeTransferTarget.INSTANCE.Read(stream)
                );
            // Tags 3 to 5 start with a token-transaction request instead of a transfer request.
            // Token then reads two 128-bit values, amount before fee, through
            // FfiConverterTypeu128.
            case 3:
            return new UnsignedTransferPackage.Token(
                FfiConverterTypeExternalPrepareTokenTransactionRequest.INSTANCE.Read(stream),
                FfiConverterByteArray.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterTypeu128.INSTANCE.Read(stream),
                FfiConverterTypeu128.INSTANCE.Read(stream),
                FfiConverterBoolean.INSTANCE.Read(stream)
                );
            case 4:
            return new UnsignedTransferPackage.TokenBatch(
                FfiConverterTypeExternalPrepareTokenTransactionRequest.INSTANCE.Read(stream),
                FfiConverterByteArray.INSTANCE.Read(stream),
                FfiConverterSequenceTypeBatchTotal.INSTANCE.Read(stream),
                FfiConverterBoolean.INSTANCE.Read(stream)
                );
            case 5:
            // The two consecutive strings are payerAddress then tokenIdentifier, as Write emits
            // them. Because both use the same converter, swapping them would exchange the values
            // without any error.
            return new UnsignedTransferPackage.TokenPull(
                FfiConverterTypeExternalPrepareTokenTransactionRequest.INSTANCE.Read(stream),
                FfiConverterByteArray.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterSequenceTypePullReceiver.INSTANCE.Read(stream),
                FfiConverterTypeu128.INSTANCE.Read(stream),
                FfiConverterUInt64.INSTANCE.Read(stream)
                );
            // Any other tag, for example 0 or 6, throws InternalException quoting the value. By
            // then the tag's bytes have already been consumed from the stream.
            default:
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeUnsignedTransferPackage.Read()", value));
        }
    }


    /// <summary>
    /// Returns the byte count for one value by adding a fixed tag size to what each field's
    /// converter reports for that variant. For a TokenBatch, that is 4 plus the four sizes for the
    /// request, context, totals and flag.
    /// </summary>
    public override int AllocationSize(UnsignedTransferPackage value) {
        switch (value) {
            case UnsignedTransferPackage.Swap variant_value:
            // The constant 4 covers the integer tag that Write emits through WriteInt before the
            // fields.
            return 4
                + FfiConverterTypeExternalPrepareTransferRequest.INSTANCE.AllocationSize(variant_value.prepareTransfer)
                + FfiConverterSequenceUInt64.INSTANCE.AllocationSize(variant_value.targetAmounts)
                + FfiConverterUInt64.INSTANCE.AllocationSize(variant_value.amountSat)
                + FfiConverterUInt64.INSTANCE.AllocationSize(variant_value.feeSat);
            case UnsignedTransferPackage.Transfer variant_value:
            return 4
                + FfiConverterTypeExternalPrepareTransferRequest.INSTANCE.AllocationSize(variant_value.prepareTransfer)
                + FfiConverterUInt64.INSTANCE.AllocationSize(variant_value.amountSat)
                + FfiConverterUInt64.INSTANCE.AllocationSize(variant_value.feeSat)
                + FfiConverterTypeTransferTarget.INSTANCE.AllocationSize(variant_value.target);
            case UnsignedTransferPackage.Token variant_value:
            return 4
                + FfiConverterTypeExternalPrepareTokenTransactionRequest.INSTANCE.AllocationSize(variant_value.prepareTokenTransaction)
                + FfiConverterByteArray.INSTANCE.AllocationSize(variant_value.tokenContext)
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.tokenIdentifier)
                + FfiConverterTypeu128.INSTANCE.AllocationSize(variant_value.amount)
                + FfiConverterTypeu128.INSTANCE.AllocationSize(variant_value.fee)
                + FfiConverterBoolean.INSTANCE.AllocationSize(variant_value.isSwap);
            case UnsignedTransferPackage.TokenBatch variant_value:
            return 4
                + FfiConverterTypeExternalPrepareTokenTransactionRequest.INSTANCE.AllocationSize(variant_value.prepareTokenTransaction)
                + FfiConverterByteArray.INSTANCE.AllocationSize(variant_value.tokenContext)
                + FfiConverterSequenceTypeBatchTotal.INSTANCE.AllocationSize(variant_value.totals)
                + FfiConverterBoolean.INSTANCE.AllocationSize(variant_value.isSwap);
            case UnsignedTransferPackage.TokenPull variant_value:
            // This variant has the most fields. Its terms must list the same fields and converters
            // as the TokenPull cases in Read and Write, or the computed size will not match the
            // written bytes.
            return 4
                + FfiConverterTypeExternalPrepareTokenTransactionRequest.INSTANCE.AllocationSize(variant_value.prepareTokenTransaction)
                + FfiConverterByteArray.INSTANCE.AllocationSize(variant_value.pullContext)
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.payerAddress)
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.tokenIdentifier)
                + FfiConverterSequenceTypePullReceiver.INSTANCE.AllocationSize(variant_value.receivers)
                + FfiConverterTypeu128.INSTANCE.AllocationSize(variant_value.amount)
                + FfiConverterUInt64.INSTANCE.AllocationSize(variant_value.expiryTime);
            // A null value matches no type pattern, so it reaches this branch and throws. The same
            // happens for any UnsignedTransferPackage subclass not listed above.
            default:
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeUnsignedTransferPackage.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Writes the tag and then each field of the matched variant, in the order Read consumes them.
    /// </summary>
    public override void Write(UnsignedTransferPackage value, BigEndianStream stream) {
        switch (value) {
            case UnsignedTransferPackage.Swap variant_value:
            // Each tag written here must equal the matching case label in Read: Swap 1, Transfer
            // 2, Token 3, TokenBatch 4, TokenPull 5.
            stream.WriteInt(1);
            FfiConverterTypeExternalPrepareTransferRequest.INSTANCE.Write(variant_value.prepareTransfer, stream);
            FfiConverterSequenceUInt64.INSTANCE.Write(variant_value.targetAmounts, stream);
            FfiConverterUInt64.INSTANCE.Write(variant_value.amountSat, stream);
            FfiConverterUInt64.INSTANCE.Write(variant_value.feeSat, stream);
            break;
            case UnsignedTransferPackage.Transfer variant_value:
            stream.WriteInt(2);
            FfiConverterTypeExternalPrepareTransferRequest.INSTANCE.Write(variant_value.prepareTransfer, stream);
            FfiConverterUInt64.INSTANCE.Write(variant_value.amountSat, stream);
            FfiConverterUInt64.INSTANCE.Write(variant_value.feeSat, stream);
            FfiConverterTypeTransferTarget.INSTANCE.Write(variant_value.target, stream);
            break;
            case UnsignedTransferPackage.Token variant_value:
            stream.WriteInt(3);
            FfiConverterTypeExternalPrepareTokenTransactionRequest.INSTANCE.Write(variant_value.prepareTokenTransaction, stream);
            FfiConverterByteArray.INSTANCE.Write(variant_value.tokenContext, stream);
            FfiConverterString.INSTANCE.Write(variant_value.tokenIdentifier, stream);
            FfiConverterTypeu128.INSTANCE.Write(variant_value.amount, stream);
            FfiConverterTypeu128.INSTANCE.Write(variant_value.fee, stream);
            FfiConverterBoolean.INSTANCE.Write(variant_value.isSwap, stream);
            break;
            case UnsignedTransferPackage.TokenBatch variant_value:
            stream.WriteInt(4);
            FfiConverterTypeExternalPrepareTokenTransactionRequest.INSTANCE.Write(variant_value.prepareTokenTransaction, stream);
            FfiConverterByteArray.INSTANCE.Write(variant_value.tokenContext, stream);
            FfiConverterSequenceTypeBatchTotal.INSTANCE.Write(variant_value.totals, stream);
            FfiConverterBoolean.INSTANCE.Write(variant_value.isSwap, stream);
            break;
            case UnsignedTransferPackage.TokenPull variant_value:
            stream.WriteInt(5);
            FfiConverterTypeExternalPrepareTokenTransactionRequest.INSTANCE.Write(variant_value.prepareTokenTransaction, stream);
            FfiConverterByteArray.INSTANCE.Write(variant_value.pullContext, stream);
            FfiConverterString.INSTANCE.Write(variant_value.payerAddress, stream);
            FfiConverterString.INSTANCE.Write(variant_value.tokenIdentifier, stream);
            FfiConverterSequenceTypePullReceiver.INSTANCE.Write(variant_value.receivers, stream);
            FfiConverterTypeu128.INSTANCE.Write(variant_value.amount, stream);
            // expiryTime goes through the 64-bit converter while amount just above uses the
            // 128-bit one; Read relies on the same pairing.
            FfiConverterUInt64.INSTANCE.Write(variant_value.expiryTime, stream);
            break;
            // As in AllocationSize, null or an unlisted subclass throws here. Because of the
            // switch, nothing has been written to the stream at that point.
            default:
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeUnsignedTransferPackage.Write()", value));
        }
    }
}


}
