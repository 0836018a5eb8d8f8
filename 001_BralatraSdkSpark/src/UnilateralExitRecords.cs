/*
 * Defines the request and response records for checking and preparing a unilateral exit, and for
 * each record a converter that moves it across the native boundary as a flat big-endian byte
 * sequence. Each converter reads or writes the record's fields one after another through the
 * converter of each field's type. It writes no tag or count at the record level, so the byte
 * layout is set only by field order. Read, AllocationSize and Write of one converter must list the
 * fields in the same order, because reordering any one of them shifts every later field. Nested
 * records, sequences and strings delegate to their own INSTANCE converters.
 */
using System.Runtime.CompilerServices;

namespace Bralatra.Sdk.Spark;



using RustBuffer = Bralatra.Sdk.Spark.RustBuffer;
using ForeignBytes = Bralatra.Sdk.Spark.ForeignBytes;

/// <summary>
/// Wraps a single exit response so that it can be passed in for checking.
/// </summary>
public record CheckUnilateralExitRequest {
    public UnilateralExitResponse exit {
        get;
        init;
    }

    public CheckUnilateralExitRequest(UnilateralExitResponse exit) {
        this.exit = exit;
    }
 }


/// <summary>
/// Encodes the request as nothing but its exit value, so its bytes are exactly the bytes of one
/// UnilateralExitResponse.
/// </summary>
class FfiConverterTypeCheckUnilateralExitRequest : FfiConverterRustBuffer<CheckUnilateralExitRequest> {
    /// <summary>
    /// Shared converter used by the other converters. The class holds no fields besides this one,
    /// so one instance serves every read and write.
    /// </summary>
    public static FfiConverterTypeCheckUnilateralExitRequest INSTANCE = new FfiConverterTypeCheckUnilateralExitRequest();

    public override CheckUnilateralExitRequest Read(BigEndianStream stream) {
        return new CheckUnilateralExitRequest(
            FfiConverterTypeUnilateralExitResponse.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The size is whatever the exit converter reports, because no extra header is written around
    /// it.
    /// </summary>
    public override int AllocationSize(CheckUnilateralExitRequest value) {
        return
            FfiConverterTypeUnilateralExitResponse.INSTANCE.AllocationSize(value.exit);
    }

    public override void Write(CheckUnilateralExitRequest value, BigEndianStream stream) {
            FfiConverterTypeUnilateralExitResponse.INSTANCE.Write(value.exit, stream);
    }
}




/// <summary>
/// Pairs the exit that was checked with the verdict reached on it.
/// </summary>
public record CheckUnilateralExitResponse {
    public UnilateralExitResponse exit {
        get;
        init;
    }
    public UnilateralExitVerdict verdict {
        get;
        init;
    }

    public CheckUnilateralExitResponse(UnilateralExitResponse exit, UnilateralExitVerdict verdict) {
        this.exit = exit;
        this.verdict = verdict;
    }
 }


/// <summary>
/// Lays out the exit first and the verdict immediately after it, with nothing between them.
/// </summary>
class FfiConverterTypeCheckUnilateralExitResponse : FfiConverterRustBuffer<CheckUnilateralExitResponse> {
    public static FfiConverterTypeCheckUnilateralExitResponse INSTANCE = new FfiConverterTypeCheckUnilateralExitResponse();

    /// <summary>
    /// C# evaluates constructor arguments left to right, so the exit is decoded first and the
    /// verdict from the bytes right after it, matching the order in Write.
    /// </summary>
    public override CheckUnilateralExitResponse Read(BigEndianStream stream) {
        return new CheckUnilateralExitResponse(
            FfiConverterTypeUnilateralExitResponse.INSTANCE.Read(stream),
            FfiConverterTypeUnilateralExitVerdict.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The size is the sum of both parts. For example, if the exit needs 40 bytes and the verdict
    /// 4, the buffer needs 44.
    /// </summary>
    public override int AllocationSize(CheckUnilateralExitResponse value) {
        return
            FfiConverterTypeUnilateralExitResponse.INSTANCE.AllocationSize(value.exit) +
            FfiConverterTypeUnilateralExitVerdict.INSTANCE.AllocationSize(value.verdict);
    }

    public override void Write(CheckUnilateralExitResponse value, BigEndianStream stream) {
            FfiConverterTypeUnilateralExitResponse.INSTANCE.Write(value.exit, stream);
            FfiConverterTypeUnilateralExitVerdict.INSTANCE.Write(value.verdict, stream);
    }
}




/// <summary>
/// feeRateSatPerVbyte is an unsigned 64-bit value, so a negative rate cannot be expressed.
/// </summary>
public record PrepareUnilateralExitRequest {
    public ulong feeRateSatPerVbyte {
        get;
        init;
    }
    public CpfpFundingKind fundingKind {
        get;
        init;
    }
    public string destination {
        get;
        init;
    }
    public ExitLeafSelection selection {
        get;
        init;
    }

    /// <summary>
    /// All four values are stored as given, and this constructor does no check for a null or empty
    /// destination.
    /// </summary>
    public PrepareUnilateralExitRequest(ulong feeRateSatPerVbyte, CpfpFundingKind fundingKind, string destination, ExitLeafSelection selection) {
        this.feeRateSatPerVbyte = feeRateSatPerVbyte;
        this.fundingKind = fundingKind;
        this.destination = destination;
        this.selection = selection;
    }
 }


class FfiConverterTypePrepareUnilateralExitRequest : FfiConverterRustBuffer<PrepareUnilateralExitRequest> {
    public static FfiConverterTypePrepareUnilateralExitRequest INSTANCE = new FfiConverterTypePrepareUnilateralExitRequest();

    /// <summary>
    /// The wire order is fee rate, funding kind, destination, then selection. Left-to-right
    /// argument evaluation makes the reads follow that order.
    /// </summary>
    public override PrepareUnilateralExitRequest Read(BigEndianStream stream) {
        return new PrepareUnilateralExitRequest(
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterTypeCpfpFundingKind.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterTypeExitLeafSelection.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The total is the sum of the four field sizes. The string's share depends on the
    /// destination's length, so the size varies from request to request.
    /// </summary>
    public override int AllocationSize(PrepareUnilateralExitRequest value) {
        return
            FfiConverterUInt64.INSTANCE.AllocationSize(value.feeRateSatPerVbyte) +
            FfiConverterTypeCpfpFundingKind.INSTANCE.AllocationSize(value.fundingKind) +
            FfiConverterString.INSTANCE.AllocationSize(value.destination) +
            FfiConverterTypeExitLeafSelection.INSTANCE.AllocationSize(value.selection);
    }

    /// <summary>
    /// This must stay in the same field order as Read and AllocationSize.
    /// </summary>
    public override void Write(PrepareUnilateralExitRequest value, BigEndianStream stream) {
            FfiConverterUInt64.INSTANCE.Write(value.feeRateSatPerVbyte, stream);
            FfiConverterTypeCpfpFundingKind.INSTANCE.Write(value.fundingKind, stream);
            FfiConverterString.INSTANCE.Write(value.destination, stream);
            FfiConverterTypeExitLeafSelection.INSTANCE.Write(value.selection, stream);
    }
}




/// <summary>
/// Record equality compares the two array properties by reference. Two responses whose leaves
/// arrays hold equal items still compare unequal unless they share the same array instances.
/// </summary>
public record PrepareUnilateralExitResponse {
    public UnilateralExitLeaf[] leaves {
        get;
        init;
    }
    public ulong recoverableValueSat {
        get;
        init;
    }
    public ulong totalFeeSat {
        get;
        init;
    }
    public ulong cpfpFeeSat {
        get;
        init;
    }
    public ulong fanoutFeeSat {
        get;
        init;
    }
    public ulong sweepFeeSat {
        get;
        init;
    }
    public ulong singleUtxoFundingSat {
        get;
        init;
    }
    public PerBranchFunding[] perBranchFunding {
        get;
        init;
    }
    public ulong feeRateSatPerVbyte {
        get;
        init;
    }
    public string destination {
        get;
        init;
    }
    public ExitChainState exitChainState {
        get;
        init;
    }

    /// <summary>
    /// Every value is stored as given. Nothing here ties totalFeeSat to the separate fee parts or
    /// checks the arrays for null.
    /// </summary>
    public PrepareUnilateralExitResponse(UnilateralExitLeaf[] leaves, ulong recoverableValueSat, ulong totalFeeSat, ulong cpfpFeeSat, ulong fanoutFeeSat, ulong sweepFeeSat, ulong singleUtxoFundingSat, PerBranchFunding[] perBranchFunding, ulong feeRateSatPerVbyte, string destination, ExitChainState exitChainState) {
        this.leaves = leaves;
        this.recoverableValueSat = recoverableValueSat;
        this.totalFeeSat = totalFeeSat;
        this.cpfpFeeSat = cpfpFeeSat;
        this.fanoutFeeSat = fanoutFeeSat;
        this.sweepFeeSat = sweepFeeSat;
        this.singleUtxoFundingSat = singleUtxoFundingSat;
        this.perBranchFunding = perBranchFunding;
        this.feeRateSatPerVbyte = feeRateSatPerVbyte;
        this.destination = destination;
        this.exitChainState = exitChainState;
    }
 }


class FfiConverterTypePrepareUnilateralExitResponse : FfiConverterRustBuffer<PrepareUnilateralExitResponse> {
    public static FfiConverterTypePrepareUnilateralExitResponse INSTANCE = new FfiConverterTypePrepareUnilateralExitResponse();

    /// <summary>
    /// Eleven fields are read in this order: the leaf sequence, six 64-bit amounts, the funding
    /// sequence, the fee rate, the destination and the chain state. The six UInt64 reads look alike
    /// on the wire. If two of them are swapped in Read or Write, their values are exchanged
    /// silently instead of causing an error.
    /// </summary>
    public override PrepareUnilateralExitResponse Read(BigEndianStream stream) {
        return new PrepareUnilateralExitResponse(
            FfiConverterSequenceTypeUnilateralExitLeaf.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterSequenceTypePerBranchFunding.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterTypeExitChainState.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The two sequence sizes and the string size come from their own converters. The fixed-width
    /// amounts add the same size for every response.
    /// </summary>
    public override int AllocationSize(PrepareUnilateralExitResponse value) {
        return
            FfiConverterSequenceTypeUnilateralExitLeaf.INSTANCE.AllocationSize(value.leaves) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.recoverableValueSat) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.totalFeeSat) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.cpfpFeeSat) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.fanoutFeeSat) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.sweepFeeSat) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.singleUtxoFundingSat) +
            FfiConverterSequenceTypePerBranchFunding.INSTANCE.AllocationSize(value.perBranchFunding) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.feeRateSatPerVbyte) +
            FfiConverterString.INSTANCE.AllocationSize(value.destination) +
            FfiConverterTypeExitChainState.INSTANCE.AllocationSize(value.exitChainState);
    }

    /// <summary>
    /// This mirrors Read field for field. A field added to the record must be added at the same
    /// position here, in Read and in AllocationSize.
    /// </summary>
    public override void Write(PrepareUnilateralExitResponse value, BigEndianStream stream) {
            FfiConverterSequenceTypeUnilateralExitLeaf.INSTANCE.Write(value.leaves, stream);
            FfiConverterUInt64.INSTANCE.Write(value.recoverableValueSat, stream);
            FfiConverterUInt64.INSTANCE.Write(value.totalFeeSat, stream);
            FfiConverterUInt64.INSTANCE.Write(value.cpfpFeeSat, stream);
            FfiConverterUInt64.INSTANCE.Write(value.fanoutFeeSat, stream);
            FfiConverterUInt64.INSTANCE.Write(value.sweepFeeSat, stream);
            FfiConverterUInt64.INSTANCE.Write(value.singleUtxoFundingSat, stream);
            FfiConverterSequenceTypePerBranchFunding.INSTANCE.Write(value.perBranchFunding, stream);
            FfiConverterUInt64.INSTANCE.Write(value.feeRateSatPerVbyte, stream);
            FfiConverterString.INSTANCE.Write(value.destination, stream);
            FfiConverterTypeExitChainState.INSTANCE.Write(value.exitChainState, stream);
    }
}
