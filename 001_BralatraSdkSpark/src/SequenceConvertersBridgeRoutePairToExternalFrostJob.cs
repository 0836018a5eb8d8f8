/*
 * Converts arrays of ten record types to and from a count-prefixed layout on a BigEndianStream.
 * Each class writes or reads a 4-byte int count, then hands every element in index order to the
 * matching single-item converter's shared INSTANCE. AllocationSize predicts the number of bytes
 * Write will emit, so a caller can size a buffer before writing. Read must consume elements in the
 * same order Write produced them, because the stream position is the only link between one element
 * and the next. The only state is each class's static INSTANCE, which holds no per-call data.
 */
using System.Runtime.CompilerServices;

namespace Bralatra.Sdk.Spark;

using System.Linq;

/// <summary>
/// Sequence converter for BridgeRoutePair arrays; the other nine classes below repeat this shape
/// with a different element converter, so a change to the layout here must be made in all of them.
/// </summary>
internal class FfiConverterSequenceTypeBridgeRoutePair: FfiConverterRustBuffer<BridgeRoutePair[]> {
    public override BridgeRoutePair[] Read(BigEndianStream stream) {
        // The count comes first because elements have no terminator; the reader cannot tell where
        // the sequence ends without it.
        var length = stream.ReadInt();
        // An empty sequence skips the element converter entirely; a count of 0 and a null written
        // by Write both come back as this empty array.
        if (length == 0) {
            return [];
        }
        // A negative count from a corrupt stream makes this array allocation throw
        // OverflowException before any element is read.
        var result = new BridgeRoutePair[length];
        // The element reader is bound to a delegate once, so the loop does not look up INSTANCE on
        // every pass.
        var readerFn = FfiConverterTypeBridgeRoutePair.INSTANCE.Read;
        // Each call advances the stream past one element, so element i starts exactly where
        // element i-1 ended.
        for (int i = 0; i < length; i++) {
            result[i] = readerFn(stream);
        }
        return result;
    }

    public override int AllocationSize(BridgeRoutePair[] value) {
        // The count prefix is one C# int, 4 bytes, and is paid even for an empty or null array.
        var sizeForLength = 4;
        // Null costs only the prefix, matching Write, which emits a bare count of 0 for null.
        if (value == null) {
            return sizeForLength;
        }
        var allocationSizeFn = FfiConverterTypeBridgeRoutePair.INSTANCE.AllocationSize;
        // Element sizes can differ, so each is asked for its own size; for example, three items of
        // 10, 12 and 8 bytes give 4 + 30 = 34. Enumerable.Sum over int is checked, so a total past
        // int.MaxValue throws OverflowException.
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }

    public override void Write(BridgeRoutePair[]? value, BigEndianStream stream) {
        // Null is encoded as a count of 0 with no elements, so a null array does not survive a
        // round trip: Read returns an empty array instead.
        if (value == null) {
            stream.WriteInt(0);
            return;
        }
        // The count is written before any element so Read can allocate the result array up front.
        stream.WriteInt(value.Length);
        var writerFn = FfiConverterTypeBridgeRoutePair.INSTANCE.Write;
        // Elements go out in index order, which is the order Read fills result[0], result[1] and
        // so on.
        value.ForEach(item => writerFn(item, stream));
    }

    /// <summary>
    /// One shared instance per element type; other converters reach this one through INSTANCE
    /// rather than creating their own.
    /// </summary>
    public static FfiConverterSequenceTypeBridgeRoutePair INSTANCE = new FfiConverterSequenceTypeBridgeRoutePair();
}
/// <summary>
/// Same layout as the BridgeRoutePair converter, with each element delegated to the
/// ConfirmedExitNode converter.
/// </summary>
internal class FfiConverterSequenceTypeConfirmedExitNode: FfiConverterRustBuffer<ConfirmedExitNode[]> {
    public override ConfirmedExitNode[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        // Returning early here leaves the stream positioned just after the 4-byte count.
        if (length == 0) {
            return [];
        }
        var result = new ConfirmedExitNode[length];
        var readerFn = FfiConverterTypeConfirmedExitNode.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            result[i] = readerFn(stream);
        }
        return result;
    }

    public override int AllocationSize(ConfirmedExitNode[] value) {
        var sizeForLength = 4;
        // Returning 4 for null keeps the size in step with Write, which writes only the zero count
        // in that case.
        if (value == null) {
            return sizeForLength;
        }
        var allocationSizeFn = FfiConverterTypeConfirmedExitNode.INSTANCE.AllocationSize;
        // If this sum and the bytes Write actually emits ever differ, a buffer sized from it will
        // be too small or leave unused space.
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }

    public override void Write(ConfirmedExitNode[]? value, BigEndianStream stream) {
        // Both null and an empty array produce the same 4 bytes, so the reader cannot distinguish
        // them.
        if (value == null) {
            stream.WriteInt(0);
            return;
        }
        stream.WriteInt(value.Length);
        var writerFn = FfiConverterTypeConfirmedExitNode.INSTANCE.Write;
        value.ForEach(item => writerFn(item, stream));
    }

    public static FfiConverterSequenceTypeConfirmedExitNode INSTANCE = new FfiConverterSequenceTypeConfirmedExitNode();
}
/// <summary>
/// Sequence converter for Contact arrays; any change to how a single Contact is encoded lives in
/// FfiConverterTypeContact, not here.
/// </summary>
internal class FfiConverterSequenceTypeContact: FfiConverterRustBuffer<Contact[]> {
    public override Contact[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        // A zero count yields a fresh empty array rather than null, so callers of Read never
        // receive null.
        if (length == 0) {
            return [];
        }
        var result = new Contact[length];
        var readerFn = FfiConverterTypeContact.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            result[i] = readerFn(stream);
        }
        return result;
    }

    public override int AllocationSize(Contact[] value) {
        var sizeForLength = 4;
        if (value == null) {
            return sizeForLength;
        }
        var allocationSizeFn = FfiConverterTypeContact.INSTANCE.AllocationSize;
        // The prefix is added once, not per element; two Contacts of 20 bytes each give 4 + 40 =
        // 44.
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }

    public override void Write(Contact[]? value, BigEndianStream stream) {
        // Writing zero here instead of throwing lets callers pass null where an empty list is
        // meant.
        if (value == null) {
            stream.WriteInt(0);
            return;
        }
        stream.WriteInt(value.Length);
        var writerFn = FfiConverterTypeContact.INSTANCE.Write;
        value.ForEach(item => writerFn(item, stream));
    }

    public static FfiConverterSequenceTypeContact INSTANCE = new FfiConverterSequenceTypeContact();
}
/// <summary>
/// Sequence converter for Conversion arrays, following the same count-then-elements order.
/// </summary>
internal class FfiConverterSequenceTypeConversion: FfiConverterRustBuffer<Conversion[]> {
    public override Conversion[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return [];
        }
        // The array is sized from the untrusted count alone; each element read may still fail if
        // the stream is shorter than the count claims.
        var result = new Conversion[length];
        var readerFn = FfiConverterTypeConversion.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            result[i] = readerFn(stream);
        }
        return result;
    }

    public override int AllocationSize(Conversion[] value) {
        var sizeForLength = 4;
        if (value == null) {
            return sizeForLength;
        }
        var allocationSizeFn = FfiConverterTypeConversion.INSTANCE.AllocationSize;
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        // The result must equal what Write produces, including the 4-byte count written ahead of
        // the elements.
        return sizeForLength + sizeForItems;
    }

    public override void Write(Conversion[]? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }
        stream.WriteInt(value.Length);
        var writerFn = FfiConverterTypeConversion.INSTANCE.Write;
        value.ForEach(item => writerFn(item, stream));
    }

    public static FfiConverterSequenceTypeConversion INSTANCE = new FfiConverterSequenceTypeConversion();
}
/// <summary>
/// Sequence converter for CooperativeRecoveryFailure arrays.
/// </summary>
internal class FfiConverterSequenceTypeCooperativeRecoveryFailure: FfiConverterRustBuffer<CooperativeRecoveryFailure[]> {
    public override CooperativeRecoveryFailure[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return [];
        }
        var result = new CooperativeRecoveryFailure[length];
        var readerFn = FfiConverterTypeCooperativeRecoveryFailure.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            result[i] = readerFn(stream);
        }
        return result;
    }

    public override int AllocationSize(CooperativeRecoveryFailure[] value) {
        var sizeForLength = 4;
        // The null branch exists so size calculation does not dereference a null array.
        if (value == null) {
            return sizeForLength;
        }
        var allocationSizeFn = FfiConverterTypeCooperativeRecoveryFailure.INSTANCE.AllocationSize;
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }

    public override void Write(CooperativeRecoveryFailure[]? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }
        // Count first, then elements; swapping these would make Read take the first element's
        // bytes as the count.
        stream.WriteInt(value.Length);
        var writerFn = FfiConverterTypeCooperativeRecoveryFailure.INSTANCE.Write;
        value.ForEach(item => writerFn(item, stream));
    }

    public static FfiConverterSequenceTypeCooperativeRecoveryFailure INSTANCE = new FfiConverterSequenceTypeCooperativeRecoveryFailure();
}
/// <summary>
/// Sequence converter for CrossChainAcceptedAsset arrays.
/// </summary>
internal class FfiConverterSequenceTypeCrossChainAcceptedAsset: FfiConverterRustBuffer<CrossChainAcceptedAsset[]> {
    public override CrossChainAcceptedAsset[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return [];
        }
        var result = new CrossChainAcceptedAsset[length];
        var readerFn = FfiConverterTypeCrossChainAcceptedAsset.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            result[i] = readerFn(stream);
        }
        return result;
    }

    /// <summary>
    /// Called before Write to learn how many bytes to reserve for the whole sequence.
    /// </summary>
    public override int AllocationSize(CrossChainAcceptedAsset[] value) {
        var sizeForLength = 4;
        if (value == null) {
            return sizeForLength;
        }
        var allocationSizeFn = FfiConverterTypeCrossChainAcceptedAsset.INSTANCE.AllocationSize;
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }

    public override void Write(CrossChainAcceptedAsset[]? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }
        stream.WriteInt(value.Length);
        var writerFn = FfiConverterTypeCrossChainAcceptedAsset.INSTANCE.Write;
        value.ForEach(item => writerFn(item, stream));
    }

    public static FfiConverterSequenceTypeCrossChainAcceptedAsset INSTANCE = new FfiConverterSequenceTypeCrossChainAcceptedAsset();
}
/// <summary>
/// Sequence converter for CrossChainRoutePair arrays.
/// </summary>
internal class FfiConverterSequenceTypeCrossChainRoutePair: FfiConverterRustBuffer<CrossChainRoutePair[]> {
    public override CrossChainRoutePair[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return [];
        }
        var result = new CrossChainRoutePair[length];
        var readerFn = FfiConverterTypeCrossChainRoutePair.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            result[i] = readerFn(stream);
        }
        return result;
    }

    public override int AllocationSize(CrossChainRoutePair[] value) {
        var sizeForLength = 4;
        // An absent array is sized as an empty one, the bare 4-byte count.
        if (value == null) {
            return sizeForLength;
        }
        var allocationSizeFn = FfiConverterTypeCrossChainRoutePair.INSTANCE.AllocationSize;
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }

    public override void Write(CrossChainRoutePair[]? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }
        stream.WriteInt(value.Length);
        var writerFn = FfiConverterTypeCrossChainRoutePair.INSTANCE.Write;
        value.ForEach(item => writerFn(item, stream));
    }

    public static FfiConverterSequenceTypeCrossChainRoutePair INSTANCE = new FfiConverterSequenceTypeCrossChainRoutePair();
}
/// <summary>
/// Sequence converter for ExitRefund arrays.
/// </summary>
internal class FfiConverterSequenceTypeExitRefund: FfiConverterRustBuffer<ExitRefund[]> {
    public override ExitRefund[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return [];
        }
        var result = new ExitRefund[length];
        var readerFn = FfiConverterTypeExitRefund.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            result[i] = readerFn(stream);
        }
        return result;
    }

    public override int AllocationSize(ExitRefund[] value) {
        var sizeForLength = 4;
        // Null and empty both cost exactly the 4 bytes of the count.
        if (value == null) {
            return sizeForLength;
        }
        var allocationSizeFn = FfiConverterTypeExitRefund.INSTANCE.AllocationSize;
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }

    public override void Write(ExitRefund[]? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }
        stream.WriteInt(value.Length);
        var writerFn = FfiConverterTypeExitRefund.INSTANCE.Write;
        value.ForEach(item => writerFn(item, stream));
    }

    public static FfiConverterSequenceTypeExitRefund INSTANCE = new FfiConverterSequenceTypeExitRefund();
}
/// <summary>
/// Sequence converter for ExternalClaimLeafInput arrays.
/// </summary>
internal class FfiConverterSequenceTypeExternalClaimLeafInput: FfiConverterRustBuffer<ExternalClaimLeafInput[]> {
    public override ExternalClaimLeafInput[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return [];
        }
        var result = new ExternalClaimLeafInput[length];
        var readerFn = FfiConverterTypeExternalClaimLeafInput.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            result[i] = readerFn(stream);
        }
        return result;
    }

    public override int AllocationSize(ExternalClaimLeafInput[] value) {
        var sizeForLength = 4;
        if (value == null) {
            return sizeForLength;
        }
        var allocationSizeFn = FfiConverterTypeExternalClaimLeafInput.INSTANCE.AllocationSize;
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        // Each element reports its own size, so elements of differing length are counted
        // correctly.
        return sizeForLength + sizeForItems;
    }

    public override void Write(ExternalClaimLeafInput[]? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }
        stream.WriteInt(value.Length);
        var writerFn = FfiConverterTypeExternalClaimLeafInput.INSTANCE.Write;
        value.ForEach(item => writerFn(item, stream));
    }

    public static FfiConverterSequenceTypeExternalClaimLeafInput INSTANCE = new FfiConverterSequenceTypeExternalClaimLeafInput();
}
/// <summary>
/// Sequence converter for ExternalFrostJob arrays, the last of the ten identical converters.
/// </summary>
internal class FfiConverterSequenceTypeExternalFrostJob: FfiConverterRustBuffer<ExternalFrostJob[]> {
    public override ExternalFrostJob[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        // Nothing after the count is read for an empty sequence, so the next value in the stream
        // starts immediately.
        if (length == 0) {
            return [];
        }
        var result = new ExternalFrostJob[length];
        var readerFn = FfiConverterTypeExternalFrostJob.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            result[i] = readerFn(stream);
        }
        return result;
    }

    /// <summary>
    /// For an empty array Sum returns 0, giving a total of 4, the same as the null case.
    /// </summary>
    public override int AllocationSize(ExternalFrostJob[] value) {
        var sizeForLength = 4;
        if (value == null) {
            return sizeForLength;
        }
        var allocationSizeFn = FfiConverterTypeExternalFrostJob.INSTANCE.AllocationSize;
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }

    /// <summary>
    /// A null array writes a count of 0, so Read later returns an empty array rather than null.
    /// </summary>
    public override void Write(ExternalFrostJob[]? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }
        // The count written here is the array length, which is exactly how many elements the loop
        // below will emit.
        stream.WriteInt(value.Length);
        var writerFn = FfiConverterTypeExternalFrostJob.INSTANCE.Write;
        value.ForEach(item => writerFn(item, stream));
    }

    /// <summary>
    /// Shared instance used wherever ExternalFrostJob arrays cross the boundary; it holds no
    /// per-call state.
    /// </summary>
    public static FfiConverterSequenceTypeExternalFrostJob INSTANCE = new FfiConverterSequenceTypeExternalFrostJob();
}
