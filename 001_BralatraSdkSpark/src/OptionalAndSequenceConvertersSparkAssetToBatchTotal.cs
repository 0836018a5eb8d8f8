using System;
using System.Linq;
namespace Bralatra.Sdk.Spark {
/// <summary>
/// Encodes an optional SparkAsset as one tag byte, 0 when absent and 1 when present, followed by
/// the SparkAsset converter's bytes only when present; every optional converter below uses this
/// same layout.
/// </summary>
internal class FfiConverterOptionalTypeSparkAsset: FfiConverterRustBuffer<SparkAsset?> {
    /// <summary>
    /// Shared instance used by callers and by other converters; the class declares no instance
    /// fields, so one object can serve every call.
    /// </summary>
    public static FfiConverterOptionalTypeSparkAsset INSTANCE = new FfiConverterOptionalTypeSparkAsset();

    public override SparkAsset? Read(BigEndianStream stream) {
        // Only a tag of exactly 0 means absent; any other tag value, not just 1, is taken as
        // present, and the inner value is read straight after it.
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeSparkAsset.INSTANCE.Read(stream);
    }

    public override int AllocationSize(SparkAsset? value) {
        // The size must equal what Write emits: 1 for the lone tag when null, otherwise 1 plus the
        // inner size, so an inner value sized 20 bytes gives 21.
        if (value == null) {
            return 1;
        } else {
            // The cast hands the inner converter the non-nullable type it takes; it runs only
            // after the null check, so it never sees null.
            return 1 + FfiConverterTypeSparkAsset.INSTANCE.AllocationSize((SparkAsset)value);
        }
    }

    public override void Write(SparkAsset? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            // The tag goes out before the payload so Read can decide whether to read a value at
            // all; any other order would misalign every field that follows in the buffer.
            stream.WriteByte(1);
            FfiConverterTypeSparkAsset.INSTANCE.Write((SparkAsset)value, stream);
        }
    }
}

/// <summary>
/// Same tag-byte layout as the SparkAsset converter above, with the payload delegated to the
/// SparkMasterIdentityPublicKey converter.
/// </summary>
internal class FfiConverterOptionalTypeSparkMasterIdentityPublicKey: FfiConverterRustBuffer<SparkMasterIdentityPublicKey?> {
    public static FfiConverterOptionalTypeSparkMasterIdentityPublicKey INSTANCE = new FfiConverterOptionalTypeSparkMasterIdentityPublicKey();

    public override SparkMasterIdentityPublicKey? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeSparkMasterIdentityPublicKey.INSTANCE.Read(stream);
    }

    public override int AllocationSize(SparkMasterIdentityPublicKey? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeSparkMasterIdentityPublicKey.INSTANCE.AllocationSize((SparkMasterIdentityPublicKey)value);
        }
    }

    public override void Write(SparkMasterIdentityPublicKey? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeSparkMasterIdentityPublicKey.INSTANCE.Write((SparkMasterIdentityPublicKey)value, stream);
        }
    }
}

/// <summary>
/// Same tag-byte layout, with the payload delegated to the StableBalanceActiveLabel converter.
/// </summary>
internal class FfiConverterOptionalTypeStableBalanceActiveLabel: FfiConverterRustBuffer<StableBalanceActiveLabel?> {
    public static FfiConverterOptionalTypeStableBalanceActiveLabel INSTANCE = new FfiConverterOptionalTypeStableBalanceActiveLabel();

    public override StableBalanceActiveLabel? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeStableBalanceActiveLabel.INSTANCE.Read(stream);
    }

    public override int AllocationSize(StableBalanceActiveLabel? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeStableBalanceActiveLabel.INSTANCE.AllocationSize((StableBalanceActiveLabel)value);
        }
    }

    public override void Write(StableBalanceActiveLabel? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeStableBalanceActiveLabel.INSTANCE.Write((StableBalanceActiveLabel)value, stream);
        }
    }
}

/// <summary>
/// Same tag-byte layout, with the payload delegated to the SwapDegradation converter.
/// </summary>
internal class FfiConverterOptionalTypeSwapDegradation: FfiConverterRustBuffer<SwapDegradation?>
{
    public static FfiConverterOptionalTypeSwapDegradation INSTANCE = new FfiConverterOptionalTypeSwapDegradation();

    public override SwapDegradation? Read(BigEndianStream stream)
    {
        if (stream.ReadByte() == 0)
        {
            return null;
        }
        return FfiConverterTypeSwapDegradation.INSTANCE.Read(stream);
    }

    public override int AllocationSize(SwapDegradation? value)
    {
        if (value == null)
        {
            return 1;
        }
        else
        {
            return 1 + FfiConverterTypeSwapDegradation.INSTANCE.AllocationSize((SwapDegradation)value);
        }
    }

    public override void Write(SwapDegradation? value, BigEndianStream stream)
    {
        if (value == null)
        {
            stream.WriteByte(0);
        }
        else
        {
            stream.WriteByte(1);
            FfiConverterTypeSwapDegradation.INSTANCE.Write((SwapDegradation)value, stream);
        }
    }
}

/// <summary>
/// Same tag-byte layout, with the payload delegated to the SyncError converter.
/// </summary>
internal class FfiConverterOptionalTypeSyncError: FfiConverterRustBuffer<SyncError?> {
    public static FfiConverterOptionalTypeSyncError INSTANCE = new FfiConverterOptionalTypeSyncError();

    public override SyncError? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeSyncError.INSTANCE.Read(stream);
    }

    public override int AllocationSize(SyncError? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeSyncError.INSTANCE.AllocationSize((SyncError)value);
        }
    }

    public override void Write(SyncError? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeSyncError.INSTANCE.Write((SyncError)value, stream);
        }
    }
}

/// <summary>
/// Same tag-byte layout, with the payload delegated to the TokenTransactionType converter.
/// </summary>
internal class FfiConverterOptionalTypeTokenTransactionType: FfiConverterRustBuffer<TokenTransactionType?>
{
    public static FfiConverterOptionalTypeTokenTransactionType INSTANCE = new FfiConverterOptionalTypeTokenTransactionType();

    public override TokenTransactionType? Read(BigEndianStream stream)
    {
        if (stream.ReadByte() == 0)
        {
            return null;
        }
        return FfiConverterTypeTokenTransactionType.INSTANCE.Read(stream);
    }

    public override int AllocationSize(TokenTransactionType? value)
    {
        if (value == null)
        {
            return 1;
        }
        else
        {
            return 1 + FfiConverterTypeTokenTransactionType.INSTANCE.AllocationSize((TokenTransactionType)value);
        }
    }

    public override void Write(TokenTransactionType? value, BigEndianStream stream)
    {
        if (value == null)
        {
            stream.WriteByte(0);
        }
        else
        {
            stream.WriteByte(1);
            FfiConverterTypeTokenTransactionType.INSTANCE.Write((TokenTransactionType)value, stream);
        }
    }
}

/// <summary>
/// Optional array of byte arrays. Unlike the plain sequence converter, which writes null as an
/// empty list, the tag byte here keeps null and empty apart: null is the single byte 0, while an
/// empty array is tag 1 plus a zero count, sized as 1 + 4 = 5 bytes.
/// </summary>
internal class FfiConverterOptionalSequenceByteArray: FfiConverterRustBuffer<byte[][]?> {
    public static FfiConverterOptionalSequenceByteArray INSTANCE = new FfiConverterOptionalSequenceByteArray();

    public override byte[][]? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterSequenceByteArray.INSTANCE.Read(stream);
    }

    public override int AllocationSize(byte[][]? value) {
        if (value == null) {
            return 1;
        } else {
            // No cast is needed because an array is already a reference type; the inner size
            // already includes the 4-byte count prefix of the sequence.
            return 1 + FfiConverterSequenceByteArray.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(byte[][]? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterSequenceByteArray.INSTANCE.Write(value, stream);
        }
    }
}

/// <summary>
/// Tag byte followed by the PaymentDetailsFilter sequence, so null and empty filter lists stay
/// distinct.
/// </summary>
internal class FfiConverterOptionalSequenceTypePaymentDetailsFilter: FfiConverterRustBuffer<PaymentDetailsFilter[]?> {
    public static FfiConverterOptionalSequenceTypePaymentDetailsFilter INSTANCE = new FfiConverterOptionalSequenceTypePaymentDetailsFilter();

    public override PaymentDetailsFilter[]? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterSequenceTypePaymentDetailsFilter.INSTANCE.Read(stream);
    }

    public override int AllocationSize(PaymentDetailsFilter[]? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterSequenceTypePaymentDetailsFilter.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(PaymentDetailsFilter[]? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterSequenceTypePaymentDetailsFilter.INSTANCE.Write(value, stream);
        }
    }
}

/// <summary>
/// Tag byte followed by the SparkHtlcStatus sequence, so null and empty status lists stay distinct.
/// </summary>
internal class FfiConverterOptionalSequenceTypeSparkHtlcStatus: FfiConverterRustBuffer<SparkHtlcStatus[]?>
{
    public static FfiConverterOptionalSequenceTypeSparkHtlcStatus INSTANCE = new FfiConverterOptionalSequenceTypeSparkHtlcStatus();

    public override SparkHtlcStatus[]? Read(BigEndianStream stream)
    {
        if (stream.ReadByte() == 0)
        {
            return null;
        }
        return FfiConverterSequenceTypeSparkHtlcStatus.INSTANCE.Read(stream);
    }

    public override int AllocationSize(SparkHtlcStatus[]? value)
    {
        if (value == null)
        {
            return 1;
        }
        else
        {
            return 1 + FfiConverterSequenceTypeSparkHtlcStatus.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(SparkHtlcStatus[]? value, BigEndianStream stream)
    {
        if (value == null)
        {
            stream.WriteByte(0);
        }
        else
        {
            stream.WriteByte(1);
            FfiConverterSequenceTypeSparkHtlcStatus.INSTANCE.Write(value, stream);
        }
    }
}

/// <summary>
/// Tag byte followed by the StoragePaymentDetailsFilter sequence, so null and empty filter lists
/// stay distinct.
/// </summary>
internal class FfiConverterOptionalSequenceTypeStoragePaymentDetailsFilter: FfiConverterRustBuffer<StoragePaymentDetailsFilter[]?>
{
    public static FfiConverterOptionalSequenceTypeStoragePaymentDetailsFilter INSTANCE = new FfiConverterOptionalSequenceTypeStoragePaymentDetailsFilter();

    public override StoragePaymentDetailsFilter[]? Read(BigEndianStream stream)
    {
        if (stream.ReadByte() == 0)
        {
            return null;
        }
        return FfiConverterSequenceTypeStoragePaymentDetailsFilter.INSTANCE.Read(stream);
    }

    public override int AllocationSize(StoragePaymentDetailsFilter[]? value)
    {
        if (value == null)
        {
            return 1;
        }
        else
        {
            return 1 + FfiConverterSequenceTypeStoragePaymentDetailsFilter.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(StoragePaymentDetailsFilter[]? value, BigEndianStream stream)
    {
        if (value == null)
        {
            stream.WriteByte(0);
        }
        else
        {
            stream.WriteByte(1);
            FfiConverterSequenceTypeStoragePaymentDetailsFilter.INSTANCE.Write(value, stream);
        }
    }
}

/// <summary>
/// Encodes a ulong array as a count prefix followed by each element in order through the UInt64
/// converter; the byte-array, BatchRecipient and BatchTotal sequence converters below follow the
/// same pattern.
/// </summary>
internal class FfiConverterSequenceUInt64: FfiConverterRustBuffer<ulong[]> {
    public static FfiConverterSequenceUInt64 INSTANCE = new FfiConverterSequenceUInt64();

    public override ulong[] Read(BigEndianStream stream) {
        // The count is the only thing that marks where the list ends, so it decides exactly how
        // many elements are read.
        int length = stream.ReadInt();
        // A zero count returns an empty array at once; a negative count would make the array
        // allocation below throw.
        if (length == 0) {
            return [];
        }
        ulong[] result = new ulong[length];
        // The element reader is bound to a delegate once before the loop rather than per element;
        // each call advances the stream, so elements come back in the order they were written.
        Func<BigEndianStream, ulong> reader = FfiConverterUInt64.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            result[i] = reader(stream);
        }
        return result;
    }

    public override int AllocationSize(ulong[] value) {
        // The count prefix is counted as 4 bytes even for null or empty input, matching the
        // WriteInt that Write always emits.
        int sizeForLength = 4;
        // Null is sized as the prefix alone, exactly like an empty array, because Write encodes it
        // as a zero count.
        if (value == null)
        {
            return sizeForLength;
        }
        Func<ulong, int> allocationSizeFn = FfiConverterUInt64.INSTANCE.AllocationSize;
        // Sizes come per element from the element converter, not from a fixed width; for example,
        // three elements reported as 8 bytes each give 4 + 24 = 28. Enumerable.Sum over int throws
        // OverflowException if the total passes int.MaxValue.
        int sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }

    public override void Write(ulong[] value, BigEndianStream stream) {
        // Null is written as a zero count, so a null array comes back from Read as an empty array,
        // not null; the optional sequence converters exist for callers who must keep that
        // difference.
        if (value == null)
        {
            stream.WriteInt(0);
            return;
        }
        // The count goes out before the items, the order Read relies on.
        stream.WriteInt(value.Length);
        Action<ulong, BigEndianStream> writerFn = FfiConverterUInt64.INSTANCE.Write;
        // Items are written in array order, each through the element converter's Write, with
        // nothing between them.
        value.ForEach(item => writerFn(item, stream));
    }
}

/// <summary>
/// Elements are read back to back with no separator, so each byte array's own encoding from the
/// byte-array converter must tell the reader where it ends.
/// </summary>
internal class FfiConverterSequenceByteArray: FfiConverterRustBuffer<byte[][]> {
    public static FfiConverterSequenceByteArray INSTANCE = new FfiConverterSequenceByteArray();

    public override byte[][] Read(BigEndianStream stream) {
        int length = stream.ReadInt();
        if (length == 0) {
            return [];
        }
        // Only the outer array is allocated here; each inner array comes from the element reader
        // in the loop.
        byte[][] result = new byte[length][];
        Func<BigEndianStream, byte[]> reader = FfiConverterByteArray.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            result[i] = reader(stream);
        }
        return result;
    }

    public override int AllocationSize(byte[][] value) {
        int sizeForLength = 4;
        // A null outer array is sized as the 4-byte count alone, matching the zero count Write
        // emits for it.
        if (value == null)
        {
            return sizeForLength;
        }
        Func<byte[], int> allocationSizeFn = FfiConverterByteArray.INSTANCE.AllocationSize;
        // Each inner array is counted at its full encoded size as the byte-array converter reports
        // it, so elements of different lengths are summed exactly.
        int sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }

    public override void Write(byte[][] value, BigEndianStream stream) {
        if (value == null)
        {
            stream.WriteInt(0);
            return;
        }
        // The count written is the number of inner arrays, not a total of their bytes.
        stream.WriteInt(value.Length);
        Action<byte[], BigEndianStream> writerFn = FfiConverterByteArray.INSTANCE.Write;
        value.ForEach(item => writerFn(item, stream));
    }
}

/// <summary>
/// Count-prefixed BatchRecipient array, each element encoded by the BatchRecipient converter.
/// </summary>
internal class FfiConverterSequenceTypeBatchRecipient: FfiConverterRustBuffer<BatchRecipient[]> {
    public static FfiConverterSequenceTypeBatchRecipient INSTANCE = new FfiConverterSequenceTypeBatchRecipient();

    public override BatchRecipient[] Read(BigEndianStream stream) {
        // The count read here fixes how many recipients follow; zero returns an empty array.
        int length = stream.ReadInt();
        if (length == 0) {
            return [];
        }
        BatchRecipient[] result = new BatchRecipient[length];
        Func<BigEndianStream, BatchRecipient> reader = FfiConverterTypeBatchRecipient.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            result[i] = reader(stream);
        }
        return result;
    }

    public override int AllocationSize(BatchRecipient[] value) {
        int sizeForLength = 4;
        // Null is sized as just the 4-byte count, consistent with Write writing a zero count for
        // it.
        if (value == null)
        {
            return sizeForLength;
        }
        Func<BatchRecipient, int> allocationSizeFn = FfiConverterTypeBatchRecipient.INSTANCE.AllocationSize;
        int sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }

    public override void Write(BatchRecipient[] value, BigEndianStream stream) {
        if (value == null)
        {
            // A null recipient array is written as zero elements and reads back as an empty array.
            stream.WriteInt(0);
            return;
        }
        stream.WriteInt(value.Length);
        Action<BatchRecipient, BigEndianStream> writerFn = FfiConverterTypeBatchRecipient.INSTANCE.Write;
        value.ForEach(item => writerFn(item, stream));
    }
}

/// <summary>
/// Count-prefixed BatchTotal array, each element encoded by the BatchTotal converter.
/// </summary>
internal class FfiConverterSequenceTypeBatchTotal: FfiConverterRustBuffer<BatchTotal[]> {
    public static FfiConverterSequenceTypeBatchTotal INSTANCE = new FfiConverterSequenceTypeBatchTotal();

    public override BatchTotal[] Read(BigEndianStream stream) {
        int length = stream.ReadInt();
        if (length == 0) {
            return [];
        }
        // The array is sized from the count before any element is read, so each loop pass fills
        // one slot in stream order.
        BatchTotal[] result = new BatchTotal[length];
        Func<BigEndianStream, BatchTotal> reader = FfiConverterTypeBatchTotal.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            result[i] = reader(stream);
        }
        return result;
    }

    public override int AllocationSize(BatchTotal[] value) {
        int sizeForLength = 4;
        if (value == null)
        {
            return sizeForLength;
        }
        Func<BatchTotal, int> allocationSizeFn = FfiConverterTypeBatchTotal.INSTANCE.AllocationSize;
        int sizeForItems = value.Sum(item => allocationSizeFn(item));
        // Prefix plus summed element sizes; this must match the bytes Write produces, or the
        // buffer reserved for the sequence will not fit its contents.
        return sizeForLength + sizeForItems;
    }

    public override void Write(BatchTotal[] value, BigEndianStream stream) {
        if (value == null)
        {
            stream.WriteInt(0);
            return;
        }
        stream.WriteInt(value.Length);
        Action<BatchTotal, BigEndianStream> writerFn = FfiConverterTypeBatchTotal.INSTANCE.Write;
        // Totals are written in array order, the same order Read restores them.
        value.ForEach(item => writerFn(item, stream));
    }
}
}
