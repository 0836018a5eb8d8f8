namespace Bralatra.Sdk.Spark {
public record SkippedLeaf(
    string leafId,
    ulong valueSats,
    SkippedLeafReason reason
) {
}

/// <summary>
/// Fields are encoded in declaration order with no names or tags, so the native side must use the
/// same order. Reordering or adding a record field means changing Read, AllocationSize and Write
/// together.
/// </summary>
internal class FfiConverterTypeSkippedLeaf: FfiConverterRustBuffer<SkippedLeaf> {
    public static FfiConverterTypeSkippedLeaf INSTANCE = new FfiConverterTypeSkippedLeaf();

    public override SkippedLeaf Read(BigEndianStream stream) {
        return new SkippedLeaf(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterTypeSkippedLeafReason.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// This sum must match, field for field, the bytes Write emits. The UInt64 term is always 8
    /// because a ulong is 8 bytes.
    /// </summary>
    public override int AllocationSize(SkippedLeaf value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.leafId) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.valueSats) +
            FfiConverterTypeSkippedLeafReason.INSTANCE.AllocationSize(value.reason);
    }

    public override void Write(SkippedLeaf value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.leafId, stream);
        FfiConverterUInt64.INSTANCE.Write(value.valueSats, stream);
        FfiConverterTypeSkippedLeafReason.INSTANCE.Write(value.reason, stream);
    }
}

public record SparkConfig(
    string coordinatorIdentifier,
    uint threshold,
    SparkSigningOperator[] signingOperators,
    SparkSspConfig sspConfig,
    ulong expectedWithdrawBondSats,
    ulong expectedWithdrawRelativeBlockLocktime,
    uint? maxTokenTransactionInputs
) {
}

internal class FfiConverterTypeSparkConfig: FfiConverterRustBuffer<SparkConfig> {
    public static FfiConverterTypeSparkConfig INSTANCE = new FfiConverterTypeSparkConfig();

    /// <summary>
    /// The reads follow the SparkConfig constructor's parameter order, and that order alone binds
    /// each value to its field. The two consecutive UInt64 reads are told apart only by their
    /// position.
    /// </summary>
    public override SparkConfig Read(BigEndianStream stream) {
        return new SparkConfig(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterUInt32.INSTANCE.Read(stream),
            FfiConverterSequenceTypeSparkSigningOperator.INSTANCE.Read(stream),
            FfiConverterTypeSparkSspConfig.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterOptionalUInt32.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// threshold and signingOperators are carried exactly as given. Nothing here checks that
    /// threshold fits the operator count.
    /// </summary>
    public override int AllocationSize(SparkConfig value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.coordinatorIdentifier) +
            FfiConverterUInt32.INSTANCE.AllocationSize(value.threshold) +
            FfiConverterSequenceTypeSparkSigningOperator.INSTANCE.AllocationSize(value.signingOperators) +
            FfiConverterTypeSparkSspConfig.INSTANCE.AllocationSize(value.sspConfig) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.expectedWithdrawBondSats) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.expectedWithdrawRelativeBlockLocktime) +
            FfiConverterOptionalUInt32.INSTANCE.AllocationSize(value.maxTokenTransactionInputs);
    }

    public override void Write(SparkConfig value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.coordinatorIdentifier, stream);
        FfiConverterUInt32.INSTANCE.Write(value.threshold, stream);
        FfiConverterSequenceTypeSparkSigningOperator.INSTANCE.Write(value.signingOperators, stream);
        FfiConverterTypeSparkSspConfig.INSTANCE.Write(value.sspConfig, stream);
        FfiConverterUInt64.INSTANCE.Write(value.expectedWithdrawBondSats, stream);
        FfiConverterUInt64.INSTANCE.Write(value.expectedWithdrawRelativeBlockLocktime, stream);
        // A null maxTokenTransactionInputs still writes a presence marker, so this field is never
        // left out of the buffer.
        FfiConverterOptionalUInt32.INSTANCE.Write(value.maxTokenTransactionInputs, stream);
    }
}

public record SparkHtlcDetails(
    string paymentHash,
    string? preimage,
    ulong expiryTime,
    SparkHtlcStatus status
) {
}

internal class FfiConverterTypeSparkHtlcDetails: FfiConverterRustBuffer<SparkHtlcDetails> {
    public static FfiConverterTypeSparkHtlcDetails INSTANCE = new FfiConverterTypeSparkHtlcDetails();

    public override SparkHtlcDetails Read(BigEndianStream stream) {
        return new SparkHtlcDetails(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterTypeSparkHtlcStatus.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(SparkHtlcDetails value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.paymentHash) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.preimage) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.expiryTime) +
            FfiConverterTypeSparkHtlcStatus.INSTANCE.AllocationSize(value.status);
    }

    public override void Write(SparkHtlcDetails value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.paymentHash, stream);
        // preimage may be null. The optional converter writes a presence marker first, which keeps
        // the following expiryTime aligned when it is read back.
        FfiConverterOptionalString.INSTANCE.Write(value.preimage, stream);
        FfiConverterUInt64.INSTANCE.Write(value.expiryTime, stream);
        FfiConverterTypeSparkHtlcStatus.INSTANCE.Write(value.status, stream);
    }
}

public record SparkHtlcOptions(
    string paymentHash,
    ulong expiryDurationSecs
) {
}

internal class FfiConverterTypeSparkHtlcOptions: FfiConverterRustBuffer<SparkHtlcOptions> {
    public static FfiConverterTypeSparkHtlcOptions INSTANCE = new FfiConverterTypeSparkHtlcOptions();

    public override SparkHtlcOptions Read(BigEndianStream stream) {
        return new SparkHtlcOptions(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// For example, a 64-character ASCII paymentHash takes a 4-byte length prefix plus 64 bytes,
    /// and expiryDurationSecs adds 8, for 76 in total.
    /// </summary>
    public override int AllocationSize(SparkHtlcOptions value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.paymentHash) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.expiryDurationSecs);
    }

    public override void Write(SparkHtlcOptions value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.paymentHash, stream);
        FfiConverterUInt64.INSTANCE.Write(value.expiryDurationSecs, stream);
    }
}


} // namespace Bralatra.Sdk.Spark
