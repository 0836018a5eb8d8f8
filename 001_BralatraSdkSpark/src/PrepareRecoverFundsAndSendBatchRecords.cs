/*
 * Converts several SDK request and response records to and from the big-endian byte stream that
 * crosses the foreign-function boundary. Each converter has three methods: Read rebuilds a record
 * from the stream, AllocationSize adds up the byte counts from each field's converter, and Write
 * emits the fields. The stream carries no field names or tags, so all three must visit the same
 * fields in the same order with the same field converters. Nested values are handled by other
 * converters through their shared INSTANCE, so changing one converter's layout changes every
 * record that embeds it.
 */
using System.Runtime.CompilerServices;

namespace Bralatra.Sdk.Spark {
/// <summary>
/// Handles the seven fields of a pull payment response: two strings, a receiver sequence, a 128-bit
/// amount, a string, a 64-bit value and a byte array.
/// </summary>
internal class FfiConverterTypePreparePullPaymentResponse: FfiConverterRustBuffer<PreparePullPaymentResponse> {
    public override PreparePullPaymentResponse Read(BigEndianStream stream) {
        // C# evaluates these arguments left to right, so each Read takes the next field from the
        // stream. Because the arguments are positional, their order must match both the
        // constructor parameters and the order Write emits.
        return new PreparePullPaymentResponse(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterSequenceTypePullReceiver.INSTANCE.Read(stream),
            FfiConverterTypeu128.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterByteArray.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Strings, the receiver sequence and the byte array vary in size with their content, so the
    /// total has to be computed from each value rather than fixed.
    /// </summary>
    public override int AllocationSize(PreparePullPaymentResponse value) => (
            FfiConverterString.INSTANCE.AllocationSize(value.payerAddress) +
            FfiConverterString.INSTANCE.AllocationSize(value.tokenIdentifier) +
            FfiConverterSequenceTypePullReceiver.INSTANCE.AllocationSize(value.receivers) +
            FfiConverterTypeu128.INSTANCE.AllocationSize(value.amount) +
            FfiConverterString.INSTANCE.AllocationSize(value.allowanceId) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.expiryTime) +
            FfiConverterByteArray.INSTANCE.AllocationSize(value.pullContext)
    );

    /// <summary>
    /// The emitted order, from payerAddress through pullContext, is the layout Read expects;
    /// reordering these calls without changing Read corrupts every decoded field.
    /// </summary>
    public override void Write(PreparePullPaymentResponse value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.payerAddress, stream);
            FfiConverterString.INSTANCE.Write(value.tokenIdentifier, stream);
            FfiConverterSequenceTypePullReceiver.INSTANCE.Write(value.receivers, stream);
            FfiConverterTypeu128.INSTANCE.Write(value.amount, stream);
            FfiConverterString.INSTANCE.Write(value.allowanceId, stream);
            FfiConverterUInt64.INSTANCE.Write(value.expiryTime, stream);
            FfiConverterByteArray.INSTANCE.Write(value.pullContext, stream);
    }

    /// <summary>
    /// Reused by any converter that embeds this response instead of creating new instances.
    /// </summary>
    public static FfiConverterTypePreparePullPaymentResponse INSTANCE = new FfiConverterTypePreparePullPaymentResponse();
}

/// <summary>
/// fundingKind and fundingStrategy default to null, so callers can leave both out and pass only the
/// fee rate, destination and selection.
/// </summary>
public record PrepareRecoverFundsRequest (
    ulong feeRateSatPerVbyte,
    string destination,
    ExitLeafSelection selection,
    CpfpFundingKind? fundingKind = null,
    CpfpFundingStrategy? fundingStrategy = null
) {
}
/// <summary>
/// The wire order differs from the constructor order: fee rate, fundingKind, fundingStrategy,
/// destination, then selection.
/// </summary>
internal class FfiConverterTypePrepareRecoverFundsRequest: FfiConverterRustBuffer<PrepareRecoverFundsRequest> {
    public override PrepareRecoverFundsRequest Read(BigEndianStream stream) {
        // Locals hold the first three fields because they come first on the stream but last in the
        // constructor. Reading all of them inline as constructor arguments would assign the bytes
        // to the wrong fields.
        var feeRateSatPerVbyte = FfiConverterUInt64.INSTANCE.Read(stream);
        // A null fundingKind or fundingStrategy goes through the optional converter here and in
        // Write, so absence round-trips as null.
        var fundingKind = FfiConverterOptionalTypeCpfpFundingKind.INSTANCE.Read(stream);
        var fundingStrategy = FfiConverterOptionalTypeCpfpFundingStrategy.INSTANCE.Read(stream);
        return new PrepareRecoverFundsRequest(
            feeRateSatPerVbyte,
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterTypeExitLeafSelection.INSTANCE.Read(stream),
            fundingKind,
            fundingStrategy
        );
    }

    /// <summary>
    /// The terms follow the wire order of Write; the total is the same in any order, but keeping
    /// the order makes the three methods easy to check against each other.
    /// </summary>
    public override int AllocationSize(PrepareRecoverFundsRequest value) => (
            FfiConverterUInt64.INSTANCE.AllocationSize(value.feeRateSatPerVbyte) +
            FfiConverterOptionalTypeCpfpFundingKind.INSTANCE.AllocationSize(value.fundingKind) +
            FfiConverterOptionalTypeCpfpFundingStrategy.INSTANCE.AllocationSize(value.fundingStrategy) +
            FfiConverterString.INSTANCE.AllocationSize(value.destination) +
            FfiConverterTypeExitLeafSelection.INSTANCE.AllocationSize(value.selection)
    );

    /// <summary>
    /// Emits the fields in wire order, not constructor order: for example, a fee rate of 5 with no
    /// funding kind or strategy writes the 5, then two empty optionals, then the destination string
    /// and the selection.
    /// </summary>
    public override void Write(PrepareRecoverFundsRequest value, BigEndianStream stream) {
            FfiConverterUInt64.INSTANCE.Write(value.feeRateSatPerVbyte, stream);
            FfiConverterOptionalTypeCpfpFundingKind.INSTANCE.Write(value.fundingKind, stream);
            FfiConverterOptionalTypeCpfpFundingStrategy.INSTANCE.Write(value.fundingStrategy, stream);
            FfiConverterString.INSTANCE.Write(value.destination, stream);
            FfiConverterTypeExitLeafSelection.INSTANCE.Write(value.selection, stream);
    }

    public static FfiConverterTypePrepareRecoverFundsRequest INSTANCE = new FfiConverterTypePrepareRecoverFundsRequest();
}

/// <summary>
/// Holds the prepared recovery: included and skipped leaves, seven 64-bit amounts, an optional
/// funding, the fee rate, the destination and the exit chain state.
/// </summary>
public record PrepareRecoverFundsResponse (
    RecoverFundsLeaf[] leaves,
    SkippedLeaf[] skipped,
    ulong recoverableValueSats,
    ulong totalFeeSats,
    ulong cooperativeFeeSats,
    ulong cpfpFeeSats,
    ulong fanoutFeeSats,
    ulong refundFeeSats,
    ulong sweepFeeSats,
    RecoveryFunding? funding,
    ulong feeRateSatPerVbyte,
    string destination,
    ExitChainState exitChainState
) {
}
internal class FfiConverterTypePrepareRecoverFundsResponse: FfiConverterRustBuffer<PrepareRecoverFundsResponse> {
    public override PrepareRecoverFundsResponse Read(BigEndianStream stream) {
        // Thirteen values are read positionally. Seven UInt64 reads in a row can only be told
        // apart by position, so swapping two fee fields here or in Write silently exchanges their
        // values without any error.
        return new PrepareRecoverFundsResponse(
            FfiConverterSequenceTypeRecoverFundsLeaf.INSTANCE.Read(stream),
            FfiConverterSequenceTypeSkippedLeaf.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterOptionalTypeRecoveryFunding.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterTypeExitChainState.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Adds the size of each of the thirteen fields in the same order Read and Write use.
    /// </summary>
    public override int AllocationSize(PrepareRecoverFundsResponse value) => (
            FfiConverterSequenceTypeRecoverFundsLeaf.INSTANCE.AllocationSize(value.leaves) +
            FfiConverterSequenceTypeSkippedLeaf.INSTANCE.AllocationSize(value.skipped) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.recoverableValueSats) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.totalFeeSats) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.cooperativeFeeSats) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.cpfpFeeSats) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.fanoutFeeSats) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.refundFeeSats) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.sweepFeeSats) +
            FfiConverterOptionalTypeRecoveryFunding.INSTANCE.AllocationSize(value.funding) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.feeRateSatPerVbyte) +
            FfiConverterString.INSTANCE.AllocationSize(value.destination) +
            FfiConverterTypeExitChainState.INSTANCE.AllocationSize(value.exitChainState)
    );

    public override void Write(PrepareRecoverFundsResponse value, BigEndianStream stream) {
            FfiConverterSequenceTypeRecoverFundsLeaf.INSTANCE.Write(value.leaves, stream);
            FfiConverterSequenceTypeSkippedLeaf.INSTANCE.Write(value.skipped, stream);
            FfiConverterUInt64.INSTANCE.Write(value.recoverableValueSats, stream);
            FfiConverterUInt64.INSTANCE.Write(value.totalFeeSats, stream);
            FfiConverterUInt64.INSTANCE.Write(value.cooperativeFeeSats, stream);
            FfiConverterUInt64.INSTANCE.Write(value.cpfpFeeSats, stream);
            FfiConverterUInt64.INSTANCE.Write(value.fanoutFeeSats, stream);
            FfiConverterUInt64.INSTANCE.Write(value.refundFeeSats, stream);
            FfiConverterUInt64.INSTANCE.Write(value.sweepFeeSats, stream);
            // The funding value may be null, and the optional converter records whether it is
            // present, so Read can return null in that case.
            FfiConverterOptionalTypeRecoveryFunding.INSTANCE.Write(value.funding, stream);
            FfiConverterUInt64.INSTANCE.Write(value.feeRateSatPerVbyte, stream);
            FfiConverterString.INSTANCE.Write(value.destination, stream);
            FfiConverterTypeExitChainState.INSTANCE.Write(value.exitChainState, stream);
    }

    /// <summary>
    /// Shared instance used wherever this response is converted.
    /// </summary>
    public static FfiConverterTypePrepareRecoverFundsResponse INSTANCE = new FfiConverterTypePrepareRecoverFundsResponse();
}

/// <summary>
/// Wraps a single array of batch recipients.
/// </summary>
public record PrepareSendBatchRequest (
    BatchRecipient[] recipients
) {
}
/// <summary>
/// Encodes the request as just the recipient sequence, with nothing before or after it.
/// </summary>
internal class FfiConverterTypePrepareSendBatchRequest: FfiConverterRustBuffer<PrepareSendBatchRequest> {
    public override PrepareSendBatchRequest Read(BigEndianStream stream) {
        return new PrepareSendBatchRequest(
            FfiConverterSequenceTypeBatchRecipient.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(PrepareSendBatchRequest value) => (
            FfiConverterSequenceTypeBatchRecipient.INSTANCE.AllocationSize(value.recipients)
    );

    public override void Write(PrepareSendBatchRequest value, BigEndianStream stream) {
            // Write, Read and AllocationSize all delegate to the sequence converter, so the
            // recipient count and the encoding of each element are set by that converter.
            FfiConverterSequenceTypeBatchRecipient.INSTANCE.Write(value.recipients, stream);
    }

    /// <summary>
    /// Shared instance used wherever this request is converted.
    /// </summary>
    public static FfiConverterTypePrepareSendBatchRequest INSTANCE = new FfiConverterTypePrepareSendBatchRequest();
}
}
