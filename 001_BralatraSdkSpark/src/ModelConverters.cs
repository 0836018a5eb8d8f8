/*
 * Converts arrays and nullable values of the SDK's model types, each converter built on the
 * matching single-value converter. An array converter writes a four-byte count and then each
 * element through the element converter; on reading, the count sizes a fresh array that is filled
 * in order. An optional converter writes a one-byte presence marker before the value, and the
 * optional-array converters stack both layers, marker first and then count. Read, AllocationSize
 * and Write agree throughout, so a buffer sized by AllocationSize fits exactly what Write emits
 * and Read consumes.
 */
using System;
using System.Linq;

namespace Bralatra.Sdk.Spark;

#nullable enable

// Sequences: a 4-byte count, then the elements in order. Null writes a zero count.

internal class FfiConverterSequenceTypePayment: FfiConverterRustBuffer<Payment[]> {
    /// <summary>
    /// The converter keeps no per-call state, so one shared instance serves every caller.
    /// </summary>
    public static FfiConverterSequenceTypePayment INSTANCE = new FfiConverterSequenceTypePayment();

    public override Payment[] Read(BigEndianStream stream) {
        // The count read first sizes the array, and elements are filled in the order Write emitted
        // them. A zero count yields an empty array, never null.
        var result = new Payment[stream.ReadInt()];
        for (int i = 0; i < result.Length; i++) {
            result[i] = FfiConverterTypePayment.INSTANCE.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(Payment[] value) {
        // Four bytes for the count plus each element's own size. Null counts only the four bytes,
        // matching the zero count that Write emits for it.
        return 4 + (value == null ? 0 : value.Sum(item => FfiConverterTypePayment.INSTANCE.AllocationSize(item)));
    }

    public override void Write(Payment[] value, BigEndianStream stream) {
        stream.WriteInt(value == null ? 0 : value.Length);
        // After the zero count, nothing more is written for null. So a null array written here
        // reads back as an empty array.
        value?.ForEach(item => FfiConverterTypePayment.INSTANCE.Write(item, stream));
    }
}

/// <summary>
/// Elements are enum values of four bytes each. An array of three statuses sizes to 4 + 3 × 4 = 16
/// bytes.
/// </summary>
internal class FfiConverterSequenceTypePaymentStatus: FfiConverterRustBuffer<PaymentStatus[]> {
    public static FfiConverterSequenceTypePaymentStatus INSTANCE = new FfiConverterSequenceTypePaymentStatus();

    public override PaymentStatus[] Read(BigEndianStream stream) {
        var result = new PaymentStatus[stream.ReadInt()];
        for (int i = 0; i < result.Length; i++) {
            result[i] = FfiConverterTypePaymentStatus.INSTANCE.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(PaymentStatus[] value) {
        return 4 + (value == null ? 0 : value.Sum(item => FfiConverterTypePaymentStatus.INSTANCE.AllocationSize(item)));
    }

    public override void Write(PaymentStatus[] value, BigEndianStream stream) {
        // The count must precede the elements, because Read allocates the array from it before
        // reading any element.
        stream.WriteInt(value == null ? 0 : value.Length);
        value?.ForEach(item => FfiConverterTypePaymentStatus.INSTANCE.Write(item, stream));
    }
}

/// <summary>
/// Uses the same layout as the status array. An empty array and null both write just the zero
/// count, four bytes in all.
/// </summary>
internal class FfiConverterSequenceTypePaymentType: FfiConverterRustBuffer<PaymentType[]> {
    public static FfiConverterSequenceTypePaymentType INSTANCE = new FfiConverterSequenceTypePaymentType();

    public override PaymentType[] Read(BigEndianStream stream) {
        var result = new PaymentType[stream.ReadInt()];
        for (int i = 0; i < result.Length; i++) {
            result[i] = FfiConverterTypePaymentType.INSTANCE.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(PaymentType[] value) {
        // Example: two payment types give 4 + 2 × 4 = 12 bytes.
        return 4 + (value == null ? 0 : value.Sum(item => FfiConverterTypePaymentType.INSTANCE.AllocationSize(item)));
    }

    public override void Write(PaymentType[] value, BigEndianStream stream) {
        stream.WriteInt(value == null ? 0 : value.Length);
        value?.ForEach(item => FfiConverterTypePaymentType.INSTANCE.Write(item, stream));
    }
}

/// <summary>
/// Each PerBranchFunding element is sized by its own converter, so the total varies with content
/// rather than with count alone.
/// </summary>
internal class FfiConverterSequenceTypePerBranchFunding: FfiConverterRustBuffer<PerBranchFunding[]> {
    public static FfiConverterSequenceTypePerBranchFunding INSTANCE = new FfiConverterSequenceTypePerBranchFunding();

    public override PerBranchFunding[] Read(BigEndianStream stream) {
        var result = new PerBranchFunding[stream.ReadInt()];
        for (int i = 0; i < result.Length; i++) {
            // Each element read advances the stream, so the element converter must consume exactly
            // what it wrote.
            result[i] = FfiConverterTypePerBranchFunding.INSTANCE.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(PerBranchFunding[] value) {
        return 4 + (value == null ? 0 : value.Sum(item => FfiConverterTypePerBranchFunding.INSTANCE.AllocationSize(item)));
    }

    public override void Write(PerBranchFunding[] value, BigEndianStream stream) {
        stream.WriteInt(value == null ? 0 : value.Length);
        value?.ForEach(item => FfiConverterTypePerBranchFunding.INSTANCE.Write(item, stream));
    }
}

/// <summary>
/// As with the other arrays, Read relies on the count to know how many elements follow. Afterwards
/// the stream position sits just past the last element.
/// </summary>
internal class FfiConverterSequenceTypePullReceiver: FfiConverterRustBuffer<PullReceiver[]> {
    public static FfiConverterSequenceTypePullReceiver INSTANCE = new FfiConverterSequenceTypePullReceiver();

    public override PullReceiver[] Read(BigEndianStream stream) {
        var result = new PullReceiver[stream.ReadInt()];
        for (int i = 0; i < result.Length; i++) {
            result[i] = FfiConverterTypePullReceiver.INSTANCE.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(PullReceiver[] value) {
        return 4 + (value == null ? 0 : value.Sum(item => FfiConverterTypePullReceiver.INSTANCE.AllocationSize(item)));
    }

    public override void Write(PullReceiver[] value, BigEndianStream stream) {
        stream.WriteInt(value == null ? 0 : value.Length);
        value?.ForEach(item => FfiConverterTypePullReceiver.INSTANCE.Write(item, stream));
    }
}

/// <summary>
/// Converts RecoverFundsLeaf arrays with the shared count-then-elements layout.
/// </summary>
internal class FfiConverterSequenceTypeRecoverFundsLeaf: FfiConverterRustBuffer<RecoverFundsLeaf[]> {
    public static FfiConverterSequenceTypeRecoverFundsLeaf INSTANCE = new FfiConverterSequenceTypeRecoverFundsLeaf();

    public override RecoverFundsLeaf[] Read(BigEndianStream stream) {
        var result = new RecoverFundsLeaf[stream.ReadInt()];
        for (int i = 0; i < result.Length; i++) {
            result[i] = FfiConverterTypeRecoverFundsLeaf.INSTANCE.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(RecoverFundsLeaf[] value) {
        return 4 + (value == null ? 0 : value.Sum(item => FfiConverterTypeRecoverFundsLeaf.INSTANCE.AllocationSize(item)));
    }

    public override void Write(RecoverFundsLeaf[] value, BigEndianStream stream) {
        stream.WriteInt(value == null ? 0 : value.Length);
        value?.ForEach(item => FfiConverterTypeRecoverFundsLeaf.INSTANCE.Write(item, stream));
    }
}

/// <summary>
/// Converts RecoveryTransaction arrays with the same layout. A null array is written as a zero
/// count.
/// </summary>
internal class FfiConverterSequenceTypeRecoveryTransaction: FfiConverterRustBuffer<RecoveryTransaction[]> {
    public static FfiConverterSequenceTypeRecoveryTransaction INSTANCE = new FfiConverterSequenceTypeRecoveryTransaction();

    public override RecoveryTransaction[] Read(BigEndianStream stream) {
        var result = new RecoveryTransaction[stream.ReadInt()];
        for (int i = 0; i < result.Length; i++) {
            result[i] = FfiConverterTypeRecoveryTransaction.INSTANCE.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(RecoveryTransaction[] value) {
        return 4 + (value == null ? 0 : value.Sum(item => FfiConverterTypeRecoveryTransaction.INSTANCE.AllocationSize(item)));
    }

    public override void Write(RecoveryTransaction[] value, BigEndianStream stream) {
        stream.WriteInt(value == null ? 0 : value.Length);
        value?.ForEach(item => FfiConverterTypeRecoveryTransaction.INSTANCE.Write(item, stream));
    }
}

/// <summary>
/// Converts ResolvedBatchRecipient arrays. Recipients read back in the order they were written.
/// </summary>
internal class FfiConverterSequenceTypeResolvedBatchRecipient: FfiConverterRustBuffer<ResolvedBatchRecipient[]> {
    public static FfiConverterSequenceTypeResolvedBatchRecipient INSTANCE = new FfiConverterSequenceTypeResolvedBatchRecipient();

    public override ResolvedBatchRecipient[] Read(BigEndianStream stream) {
        var result = new ResolvedBatchRecipient[stream.ReadInt()];
        for (int i = 0; i < result.Length; i++) {
            result[i] = FfiConverterTypeResolvedBatchRecipient.INSTANCE.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(ResolvedBatchRecipient[] value) {
        return 4 + (value == null ? 0 : value.Sum(item => FfiConverterTypeResolvedBatchRecipient.INSTANCE.AllocationSize(item)));
    }

    public override void Write(ResolvedBatchRecipient[] value, BigEndianStream stream) {
        stream.WriteInt(value == null ? 0 : value.Length);
        value?.ForEach(item => FfiConverterTypeResolvedBatchRecipient.INSTANCE.Write(item, stream));
    }
}

/// <summary>
/// Converts SkippedLeaf arrays. The element converter decides each item's size.
/// </summary>
internal class FfiConverterSequenceTypeSkippedLeaf: FfiConverterRustBuffer<SkippedLeaf[]> {
    public static FfiConverterSequenceTypeSkippedLeaf INSTANCE = new FfiConverterSequenceTypeSkippedLeaf();

    public override SkippedLeaf[] Read(BigEndianStream stream) {
        var result = new SkippedLeaf[stream.ReadInt()];
        for (int i = 0; i < result.Length; i++) {
            result[i] = FfiConverterTypeSkippedLeaf.INSTANCE.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(SkippedLeaf[] value) {
        return 4 + (value == null ? 0 : value.Sum(item => FfiConverterTypeSkippedLeaf.INSTANCE.AllocationSize(item)));
    }

    public override void Write(SkippedLeaf[] value, BigEndianStream stream) {
        stream.WriteInt(value == null ? 0 : value.Length);
        value?.ForEach(item => FfiConverterTypeSkippedLeaf.INSTANCE.Write(item, stream));
    }
}

/// <summary>
/// Converts SparkSigningOperator arrays with the shared count-then-elements layout.
/// </summary>
internal class FfiConverterSequenceTypeSparkSigningOperator: FfiConverterRustBuffer<SparkSigningOperator[]> {
    public static FfiConverterSequenceTypeSparkSigningOperator INSTANCE = new FfiConverterSequenceTypeSparkSigningOperator();

    public override SparkSigningOperator[] Read(BigEndianStream stream) {
        var result = new SparkSigningOperator[stream.ReadInt()];
        for (int i = 0; i < result.Length; i++) {
            result[i] = FfiConverterTypeSparkSigningOperator.INSTANCE.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(SparkSigningOperator[] value) {
        return 4 + (value == null ? 0 : value.Sum(item => FfiConverterTypeSparkSigningOperator.INSTANCE.AllocationSize(item)));
    }

    public override void Write(SparkSigningOperator[] value, BigEndianStream stream) {
        stream.WriteInt(value == null ? 0 : value.Length);
        value?.ForEach(item => FfiConverterTypeSparkSigningOperator.INSTANCE.Write(item, stream));
    }
}

/// <summary>
/// Converts StableBalanceToken arrays, the last of the plain array converters.
/// </summary>
internal class FfiConverterSequenceTypeStableBalanceToken: FfiConverterRustBuffer<StableBalanceToken[]> {
    public static FfiConverterSequenceTypeStableBalanceToken INSTANCE = new FfiConverterSequenceTypeStableBalanceToken();

    public override StableBalanceToken[] Read(BigEndianStream stream) {
        var result = new StableBalanceToken[stream.ReadInt()];
        for (int i = 0; i < result.Length; i++) {
            result[i] = FfiConverterTypeStableBalanceToken.INSTANCE.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(StableBalanceToken[] value) {
        return 4 + (value == null ? 0 : value.Sum(item => FfiConverterTypeStableBalanceToken.INSTANCE.AllocationSize(item)));
    }

    public override void Write(StableBalanceToken[] value, BigEndianStream stream) {
        stream.WriteInt(value == null ? 0 : value.Length);
        value?.ForEach(item => FfiConverterTypeStableBalanceToken.INSTANCE.Write(item, stream));
    }
}

// Optionals: a marker byte, 0 for null, else 1 and the value.

internal class FfiConverterOptionalTypeAssetFilter: FfiConverterRustBuffer<AssetFilter?> {
    /// <summary>
    /// Converts a nullable AssetFilter as a presence marker followed, when present, by the value.
    /// </summary>
    public static FfiConverterOptionalTypeAssetFilter INSTANCE = new FfiConverterOptionalTypeAssetFilter();

    public override AssetFilter? Read(BigEndianStream stream) {
        // Only a zero marker means null. Any other byte is taken as present, though Write only
        // ever emits 0 or 1.
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeAssetFilter.INSTANCE.Read(stream);
    }

    public override int AllocationSize(AssetFilter? value) {
        // Always one marker byte, plus the value's size when present.
        return value == null ? 1 : 1 + FfiConverterTypeAssetFilter.INSTANCE.AllocationSize(value);
    }

    public override void Write(AssetFilter? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            // The marker must come before the value, since Read decides from it whether any value
            // bytes follow.
            stream.WriteByte(1);
            FfiConverterTypeAssetFilter.INSTANCE.Write(value, stream);
        }
    }
}

/// <summary>
/// Converts a nullable Payment. Null costs a single byte on the wire.
/// </summary>
internal class FfiConverterOptionalTypePayment: FfiConverterRustBuffer<Payment?> {
    public static FfiConverterOptionalTypePayment INSTANCE = new FfiConverterOptionalTypePayment();

    public override Payment? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypePayment.INSTANCE.Read(stream);
    }

    public override int AllocationSize(Payment? value) {
        return value == null ? 1 : 1 + FfiConverterTypePayment.INSTANCE.AllocationSize(value);
    }

    public override void Write(Payment? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypePayment.INSTANCE.Write(value, stream);
        }
    }
}

/// <summary>
/// Converts a nullable SuccessAction with the same marker-then-value layout.
/// </summary>
internal class FfiConverterOptionalTypeSuccessAction: FfiConverterRustBuffer<SuccessAction?> {
    public static FfiConverterOptionalTypeSuccessAction INSTANCE = new FfiConverterOptionalTypeSuccessAction();

    public override SuccessAction? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeSuccessAction.INSTANCE.Read(stream);
    }

    public override int AllocationSize(SuccessAction? value) {
        return value == null ? 1 : 1 + FfiConverterTypeSuccessAction.INSTANCE.AllocationSize(value);
    }

    public override void Write(SuccessAction? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeSuccessAction.INSTANCE.Write(value, stream);
        }
    }
}

/// <summary>
/// Marker and count stack: null is 1 byte, an empty array is 1 + 4 = 5 bytes, and two statuses are
/// 1 + 4 + 2 × 4 = 13 bytes. Unlike the plain array converter, null survives the round trip here,
/// because the marker tells it apart from an empty array.
/// </summary>
internal class FfiConverterOptionalSequenceTypePaymentStatus: FfiConverterRustBuffer<PaymentStatus[]?> {
    public static FfiConverterOptionalSequenceTypePaymentStatus INSTANCE = new FfiConverterOptionalSequenceTypePaymentStatus();

    public override PaymentStatus[]? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        // A present marker hands off to the plain array converter, which then reads the count.
        return FfiConverterSequenceTypePaymentStatus.INSTANCE.Read(stream);
    }

    public override int AllocationSize(PaymentStatus[]? value) {
        return value == null ? 1 : 1 + FfiConverterSequenceTypePaymentStatus.INSTANCE.AllocationSize(value);
    }

    public override void Write(PaymentStatus[]? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterSequenceTypePaymentStatus.INSTANCE.Write(value, stream);
        }
    }
}

/// <summary>
/// Handles nullable PaymentType arrays with the same two layers: null writes 0, and a present array
/// writes 1 followed by the count and elements.
/// </summary>
internal class FfiConverterOptionalSequenceTypePaymentType: FfiConverterRustBuffer<PaymentType[]?> {
    public static FfiConverterOptionalSequenceTypePaymentType INSTANCE = new FfiConverterOptionalSequenceTypePaymentType();

    public override PaymentType[]? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterSequenceTypePaymentType.INSTANCE.Read(stream);
    }

    public override int AllocationSize(PaymentType[]? value) {
        return value == null ? 1 : 1 + FfiConverterSequenceTypePaymentType.INSTANCE.AllocationSize(value);
    }

    public override void Write(PaymentType[]? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            // The null check above runs first, so the plain array converter never sees null here
            // and never writes its zero count for it.
            stream.WriteByte(1);
            FfiConverterSequenceTypePaymentType.INSTANCE.Write(value, stream);
        }
    }
}
