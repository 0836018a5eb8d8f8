/*
 * Declares the model enums, and for some of them the converters that carry each value across the
 * boundary as a four-byte integer. Each converter writes the enum's underlying number plus one.
 * Read subtracts one and accepts the result only if the enum defines it, throwing
 * InternalException otherwise. The enums without a converter here are plain declarations. The two
 * recovery enums take their numbers from declaration order, so their member order must keep
 * matching their counterparts.
 */
using System;
using System.Linq;

namespace Bralatra.Sdk.Spark;

#nullable enable

// Enums whose converters already exist. No caller names a member, so only the twins of
// UnilateralExitTxKind and UnilateralExitRedoReason have any.

public enum AmountAdjustmentReason {
}

public enum CpfpFundingStrategy {
}

public enum DeliveryMethod {
}

public enum ErrorKind {
}

public enum ExternalSparkInvoiceKind {
}

public enum ExternalTokenTransactionKind {
}

public enum FeePolicy {
}

public enum PoolQueueMode {
}

public enum RecoveryMethod {
}

public enum SparkHtlcStatus {
}

public enum StableBalanceConversionKind {
}

public enum SwapDegradation {
}

public enum TokenAllowanceErrorReason {
}

public enum TokenAllowanceRole {
}

public enum TokenAllowanceStatus {
}

public enum TokenTransactionType {
}

/// <summary>
/// Same members as UnilateralExitRedoReason, whose verdict RecoveryVerdict mirrors.
/// </summary>
public enum RecoveryRedoReason {
    /// <summary>
    /// This is the sole member, so its underlying value is 0.
    /// </summary>
    OnChainStateDiverged
}

/// <summary>
/// Same members as UnilateralExitTxKind, in the same order: RecoveryTransaction carries the fields
/// of UnilateralExitTransaction.
/// </summary>
public enum RecoveryTxKind {
    /// <summary>
    /// With no explicit values, FanOut is 0, Node 1, Refund 2 and Sweep 3. Inserting or reordering
    /// members changes every number after it.
    /// </summary>
    FanOut,
    Node,
    Refund,
    Sweep
}

// Enums with their converters: the wire value is the ordinal plus one.

public enum ConversionSide {
}

/// <summary>
/// In every converter below, Write does not check membership, so only Read rejects a number outside
/// the enum.
/// </summary>
internal class FfiConverterTypeConversionSide: FfiConverterRustBuffer<ConversionSide> {
    public static FfiConverterTypeConversionSide INSTANCE = new FfiConverterTypeConversionSide();

    public override ConversionSide Read(BigEndianStream stream) {
        // Subtracting one maps the wire value back to the underlying number; a wire 0 becomes -1.
        // Enum.IsDefined then checks the result against the declared members.
        var value = stream.ReadInt() - 1;
        if (Enum.IsDefined(typeof(ConversionSide), value)) {
            return (ConversionSide)value;
        }
        throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeConversionSide.Read()");
    }

    public override int AllocationSize(ConversionSide value) {
        // The size is fixed: every value occupies one four-byte integer, whatever the member.
        return 4;
    }

    public override void Write(ConversionSide value, BigEndianStream stream) {
        // A value cast from an undefined number is written as that number plus one, with no check.
        stream.WriteInt((int)value + 1);
    }
}

public enum MysqlForeignKeyMode {
}

internal class FfiConverterTypeMysqlForeignKeyMode: FfiConverterRustBuffer<MysqlForeignKeyMode> {
    public static FfiConverterTypeMysqlForeignKeyMode INSTANCE = new FfiConverterTypeMysqlForeignKeyMode();

    public override MysqlForeignKeyMode Read(BigEndianStream stream) {
        var value = stream.ReadInt() - 1;
        if (Enum.IsDefined(typeof(MysqlForeignKeyMode), value)) {
            return (MysqlForeignKeyMode)value;
        }
        throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeMysqlForeignKeyMode.Read()");
    }

    public override int AllocationSize(MysqlForeignKeyMode value) {
        return 4;
    }

    public override void Write(MysqlForeignKeyMode value, BigEndianStream stream) {
        stream.WriteInt((int)value + 1);
    }
}

public enum Network {
    /// <summary>
    /// MAINNET is 0 and REGTEST is 1, so they go on the wire as 1 and 2.
    /// </summary>
    MAINNET,
    REGTEST
}

internal class FfiConverterTypeNetwork: FfiConverterRustBuffer<Network> {
    public static FfiConverterTypeNetwork INSTANCE = new FfiConverterTypeNetwork();

    public override Network Read(BigEndianStream stream) {
        // Worked trace: wire 2 gives 1, which is REGTEST. Wire 3 gives 2, which Network lacks, so
        // InternalException is thrown naming 2.
        var value = stream.ReadInt() - 1;
        if (Enum.IsDefined(typeof(Network), value)) {
            return (Network)value;
        }
        throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeNetwork.Read()");
    }

    public override int AllocationSize(Network value) {
        return 4;
    }

    public override void Write(Network value, BigEndianStream stream) {
        // MAINNET writes 1, which Read turns back into 0, so the round trip returns the same
        // member.
        stream.WriteInt((int)value + 1);
    }
}

public enum OnchainConfirmationSpeed {
}

internal class FfiConverterTypeOnchainConfirmationSpeed: FfiConverterRustBuffer<OnchainConfirmationSpeed> {
    public static FfiConverterTypeOnchainConfirmationSpeed INSTANCE = new FfiConverterTypeOnchainConfirmationSpeed();

    public override OnchainConfirmationSpeed Read(BigEndianStream stream) {
        // Decodes like Network: wire n becomes n - 1 and must name a declared member.
        var value = stream.ReadInt() - 1;
        if (Enum.IsDefined(typeof(OnchainConfirmationSpeed), value)) {
            return (OnchainConfirmationSpeed)value;
        }
        // The message reports the decremented value, not the raw wire integer, so a wire 0 shows
        // as -1.
        throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeOnchainConfirmationSpeed.Read()");
    }

    public override int AllocationSize(OnchainConfirmationSpeed value) {
        return 4;
    }

    public override void Write(OnchainConfirmationSpeed value, BigEndianStream stream) {
        stream.WriteInt((int)value + 1);
    }
}

public enum OptimizationMode {
}

internal class FfiConverterTypeOptimizationMode: FfiConverterRustBuffer<OptimizationMode> {
    public static FfiConverterTypeOptimizationMode INSTANCE = new FfiConverterTypeOptimizationMode();

    public override OptimizationMode Read(BigEndianStream stream) {
        // Uses the same offset-of-one decode; the check runs before the cast, so an undefined
        // number never becomes a value.
        var value = stream.ReadInt() - 1;
        if (Enum.IsDefined(typeof(OptimizationMode), value)) {
            return (OptimizationMode)value;
        }
        throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeOptimizationMode.Read()");
    }

    public override int AllocationSize(OptimizationMode value) {
        return 4;
    }

    public override void Write(OptimizationMode value, BigEndianStream stream) {
        stream.WriteInt((int)value + 1);
    }
}

public enum OptimizationOutcome {
}

internal class FfiConverterTypeOptimizationOutcome: FfiConverterRustBuffer<OptimizationOutcome> {
    public static FfiConverterTypeOptimizationOutcome INSTANCE = new FfiConverterTypeOptimizationOutcome();

    public override OptimizationOutcome Read(BigEndianStream stream) {
        // Uses the same decode as the other converters: an out-of-range number throws instead of
        // yielding an unnamed enum value.
        var value = stream.ReadInt() - 1;
        if (Enum.IsDefined(typeof(OptimizationOutcome), value)) {
            return (OptimizationOutcome)value;
        }
        throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeOptimizationOutcome.Read()");
    }

    public override int AllocationSize(OptimizationOutcome value) {
        return 4;
    }

    public override void Write(OptimizationOutcome value, BigEndianStream stream) {
        stream.WriteInt((int)value + 1);
    }
}

public enum PaymentStatus {
}

internal class FfiConverterTypePaymentStatus: FfiConverterRustBuffer<PaymentStatus> {
    public static FfiConverterTypePaymentStatus INSTANCE = new FfiConverterTypePaymentStatus();

    public override PaymentStatus Read(BigEndianStream stream) {
        // Enum.IsDefined receives the boxed int and compares it with PaymentStatus's declared
        // numbers.
        var value = stream.ReadInt() - 1;
        if (Enum.IsDefined(typeof(PaymentStatus), value)) {
            return (PaymentStatus)value;
        }
        throw new InternalException($"invalid enum value '{value}' in FfiConverterTypePaymentStatus.Read()");
    }

    public override int AllocationSize(PaymentStatus value) {
        return 4;
    }

    public override void Write(PaymentStatus value, BigEndianStream stream) {
        stream.WriteInt((int)value + 1);
    }
}

public enum PaymentType {
}

internal class FfiConverterTypePaymentType: FfiConverterRustBuffer<PaymentType> {
    public static FfiConverterTypePaymentType INSTANCE = new FfiConverterTypePaymentType();

    public override PaymentType Read(BigEndianStream stream) {
        // The wire integer minus one must be a declared PaymentType number; otherwise Read throws.
        var value = stream.ReadInt() - 1;
        if (Enum.IsDefined(typeof(PaymentType), value)) {
            return (PaymentType)value;
        }
        throw new InternalException($"invalid enum value '{value}' in FfiConverterTypePaymentType.Read()");
    }

    public override int AllocationSize(PaymentType value) {
        return 4;
    }

    public override void Write(PaymentType value, BigEndianStream stream) {
        stream.WriteInt((int)value + 1);
    }
}

public enum ServiceStatus {
}

internal class FfiConverterTypeServiceStatus: FfiConverterRustBuffer<ServiceStatus> {
    public static FfiConverterTypeServiceStatus INSTANCE = new FfiConverterTypeServiceStatus();

    public override ServiceStatus Read(BigEndianStream stream) {
        // Uses the same decode; only numbers that ServiceStatus declares pass.
        var value = stream.ReadInt() - 1;
        if (Enum.IsDefined(typeof(ServiceStatus), value)) {
            return (ServiceStatus)value;
        }
        throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeServiceStatus.Read()");
    }

    public override int AllocationSize(ServiceStatus value) {
        return 4;
    }

    public override void Write(ServiceStatus value, BigEndianStream stream) {
        stream.WriteInt((int)value + 1);
    }
}

public enum SkippedLeafReason {
}

internal class FfiConverterTypeSkippedLeafReason: FfiConverterRustBuffer<SkippedLeafReason> {
    public static FfiConverterTypeSkippedLeafReason INSTANCE = new FfiConverterTypeSkippedLeafReason();

    public override SkippedLeafReason Read(BigEndianStream stream) {
        // Wire n becomes n - 1, and only declared SkippedLeafReason numbers are accepted.
        var value = stream.ReadInt() - 1;
        if (Enum.IsDefined(typeof(SkippedLeafReason), value)) {
            return (SkippedLeafReason)value;
        }
        throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeSkippedLeafReason.Read()");
    }

    public override int AllocationSize(SkippedLeafReason value) {
        return 4;
    }

    public override void Write(SkippedLeafReason value, BigEndianStream stream) {
        // Write mirrors Read's offset of one, so a defined member survives the round trip
        // unchanged.
        stream.WriteInt((int)value + 1);
    }
}
