/*
 * Converts arrays of nine record types to and from a count-prefixed binary layout on a
 * BigEndianStream, with one converter class per element type. Write puts a 4-byte count on the
 * stream, then passes each element to that element type's own converter. Read takes the count back
 * and decodes that many elements in index order. AllocationSize predicts the byte total as 4 plus
 * the sum of the element sizes, so it must stay in step with what Write emits. A null array is
 * written as count 0 and therefore reads back as an empty array rather than null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Linq;
using RustBuffer = Bralatra.Sdk.Spark.RustBuffer;
using ForeignBytes = Bralatra.Sdk.Spark.ForeignBytes;

namespace Bralatra.Sdk.Spark {
/// <summary>
/// Sequence converter for ExternalFrostShareResult arrays; it handles only the count prefix and
/// delegates every element's bytes to FfiConverterTypeExternalFrostShareResult.
/// </summary>
internal class FfiConverterSequenceTypeExternalFrostShareResult: FfiConverterRustBuffer<ExternalFrostShareResult[]> {
    /// <summary>
    /// Reads the 4-byte count first, then exactly that many elements, so the stream must be
    /// positioned at a count written by the matching Write.
    /// </summary>
    public override ExternalFrostShareResult[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        // A zero count yields the shared empty array without touching the element converter; no
        // element bytes follow a zero count.
        if (length == 0) {
            return System.Array.Empty<ExternalFrostShareResult>();
        }
        // The count is used as written: a negative value makes this array creation throw
        // OverflowException, and a large one allocates before any element is read.
        var result = new ExternalFrostShareResult[length];
        // The element reader is bound to a delegate once, outside the loop, rather than looked up
        // on each iteration.
        var itemReader = FfiConverterTypeExternalFrostShareResult.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            // Each element read must consume exactly its own bytes, because the next iteration
            // starts reading where this one stopped.
            result[i] = itemReader(stream);
        }
        return result;
    }
    /// <summary>
    /// Example: three elements sized 10, 12 and 8 give 4 + 30 = 34 bytes.
    /// </summary>
    public override int AllocationSize(ExternalFrostShareResult[] value) {
        var sizeForLength = 4;

        // A null array still costs 4 bytes, matching the single zero count that Write emits for
        // null.
        if (value == null) {
            return sizeForLength;
        }
        var allocationSizeFn = FfiConverterTypeExternalFrostShareResult.INSTANCE.AllocationSize;
        // Enumerable.Sum over int is checked, so element sizes totalling more than int.MaxValue
        // throw OverflowException instead of wrapping.
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }
    public override void Write(ExternalFrostShareResult[] value, BigEndianStream stream) {
        // Null is encoded exactly like an empty array, so a later Read returns an empty array, not
        // null.
        if (value == null) {
            stream.WriteInt(0);
            return;
        }
        stream.WriteInt(value.Length);;
        var writerFn = FfiConverterTypeExternalFrostShareResult.INSTANCE.Write;
        value.ForEach(item => writerFn(item, stream));
    }

    /// <summary>
    /// Static instance created when the class is initialized; it holds no state, so every call
    /// through it behaves the same.
    /// </summary>
    public static FfiConverterSequenceTypeExternalFrostShareResult INSTANCE = new FfiConverterSequenceTypeExternalFrostShareResult();
}




/// <summary>
/// Same count-then-elements layout, for ExternalNewLeafKey arrays, with element bytes delegated to
/// FfiConverterTypeExternalNewLeafKey.
/// </summary>
internal class FfiConverterSequenceTypeExternalNewLeafKey: FfiConverterRustBuffer<ExternalNewLeafKey[]> {
    public override ExternalNewLeafKey[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        // Zero count returns the shared empty array; any other count allocates an array of that
        // size before reading.
        if (length == 0) {
            return System.Array.Empty<ExternalNewLeafKey>();
        }
        var result = new ExternalNewLeafKey[length];
        var itemReader = FfiConverterTypeExternalNewLeafKey.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            result[i] = itemReader(stream);
        }
        return result;
    }
    public override int AllocationSize(ExternalNewLeafKey[] value) {
        var sizeForLength = 4;

        if (value == null) {
            return sizeForLength;
        }
        // Size per element comes from the element converter, so elements with variable-length
        // fields are measured individually.
        var allocationSizeFn = FfiConverterTypeExternalNewLeafKey.INSTANCE.AllocationSize;
        // Example: two keys sized 40 bytes each give 4 + 80 = 84 bytes.
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }
    public override void Write(ExternalNewLeafKey[] value, BigEndianStream stream) {
        // Null arrays write only a zero count and come back from Read as empty arrays.
        if (value == null) {
            stream.WriteInt(0);
            return;
        }
        stream.WriteInt(value.Length);;
        var writerFn = FfiConverterTypeExternalNewLeafKey.INSTANCE.Write;
        value.ForEach(item => writerFn(item, stream));
    }

    public static FfiConverterSequenceTypeExternalNewLeafKey INSTANCE = new FfiConverterSequenceTypeExternalNewLeafKey();
}




/// <summary>
/// Count-prefixed converter for ExternalOperatorPackage arrays; element encoding lives in
/// FfiConverterTypeExternalOperatorPackage.
/// </summary>
internal class FfiConverterSequenceTypeExternalOperatorPackage: FfiConverterRustBuffer<ExternalOperatorPackage[]> {
    public override ExternalOperatorPackage[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return System.Array.Empty<ExternalOperatorPackage>();
        }
        // The array is sized from the stream's count; a negative count throws OverflowException
        // here.
        var result = new ExternalOperatorPackage[length];
        var itemReader = FfiConverterTypeExternalOperatorPackage.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            result[i] = itemReader(stream);
        }
        return result;
    }
    public override int AllocationSize(ExternalOperatorPackage[] value) {
        var sizeForLength = 4;

        if (value == null) {
            return sizeForLength;
        }
        var allocationSizeFn = FfiConverterTypeExternalOperatorPackage.INSTANCE.AllocationSize;
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        // For an empty, non-null array the sum is 0, so the result is 4, the same as for null.
        return sizeForLength + sizeForItems;
    }
    public override void Write(ExternalOperatorPackage[] value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }
        // The count must precede the elements because Read needs it before it can size its array.
        stream.WriteInt(value.Length);;
        var writerFn = FfiConverterTypeExternalOperatorPackage.INSTANCE.Write;
        value.ForEach(item => writerFn(item, stream));
    }

    public static FfiConverterSequenceTypeExternalOperatorPackage INSTANCE = new FfiConverterSequenceTypeExternalOperatorPackage();
}




/// <summary>
/// Count-prefixed converter for ExternalOperatorRecipient arrays, delegating elements to
/// FfiConverterTypeExternalOperatorRecipient.
/// </summary>
internal class FfiConverterSequenceTypeExternalOperatorRecipient: FfiConverterRustBuffer<ExternalOperatorRecipient[]> {
    public override ExternalOperatorRecipient[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return System.Array.Empty<ExternalOperatorRecipient>();
        }
        var result = new ExternalOperatorRecipient[length];
        var itemReader = FfiConverterTypeExternalOperatorRecipient.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            // Elements are read in index order, so the decoded array keeps the order in which
            // Write emitted them.
            result[i] = itemReader(stream);
        }
        return result;
    }
    public override int AllocationSize(ExternalOperatorRecipient[] value) {
        var sizeForLength = 4;

        if (value == null) {
            return sizeForLength;
        }
        var allocationSizeFn = FfiConverterTypeExternalOperatorRecipient.INSTANCE.AllocationSize;
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        // Example: one recipient of 25 bytes gives 4 + 25 = 29 bytes.
        return sizeForLength + sizeForItems;
    }
    public override void Write(ExternalOperatorRecipient[] value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }
        stream.WriteInt(value.Length);;
        var writerFn = FfiConverterTypeExternalOperatorRecipient.INSTANCE.Write;
        value.ForEach(item => writerFn(item, stream));
    }

    public static FfiConverterSequenceTypeExternalOperatorRecipient INSTANCE = new FfiConverterSequenceTypeExternalOperatorRecipient();
}




/// <summary>
/// Count-prefixed converter for ExternalTransferLeafInput arrays, delegating elements to
/// FfiConverterTypeExternalTransferLeafInput.
/// </summary>
internal class FfiConverterSequenceTypeExternalTransferLeafInput: FfiConverterRustBuffer<ExternalTransferLeafInput[]> {
    public override ExternalTransferLeafInput[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        // A zero count returns the shared empty array, whether Write was given null or an empty
        // array.
        if (length == 0) {
            return System.Array.Empty<ExternalTransferLeafInput>();
        }
        var result = new ExternalTransferLeafInput[length];
        var itemReader = FfiConverterTypeExternalTransferLeafInput.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            result[i] = itemReader(stream);
        }
        return result;
    }
    public override int AllocationSize(ExternalTransferLeafInput[] value) {
        var sizeForLength = 4;

        if (value == null) {
            return sizeForLength;
        }
        var allocationSizeFn = FfiConverterTypeExternalTransferLeafInput.INSTANCE.AllocationSize;
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }
    public override void Write(ExternalTransferLeafInput[] value, BigEndianStream stream) {
        // Writing null stores count 0 with no element bytes, which the 4-byte AllocationSize for
        // null accounts for.
        if (value == null) {
            stream.WriteInt(0);
            return;
        }
        stream.WriteInt(value.Length);;
        var writerFn = FfiConverterTypeExternalTransferLeafInput.INSTANCE.Write;
        value.ForEach(item => writerFn(item, stream));
    }

    public static FfiConverterSequenceTypeExternalTransferLeafInput INSTANCE = new FfiConverterSequenceTypeExternalTransferLeafInput();
}




/// <summary>
/// Count-prefixed converter for IdentifierCommitmentPair arrays, delegating elements to
/// FfiConverterTypeIdentifierCommitmentPair.
/// </summary>
internal class FfiConverterSequenceTypeIdentifierCommitmentPair: FfiConverterRustBuffer<IdentifierCommitmentPair[]> {
    public override IdentifierCommitmentPair[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return System.Array.Empty<IdentifierCommitmentPair>();
        }
        var result = new IdentifierCommitmentPair[length];
        var itemReader = FfiConverterTypeIdentifierCommitmentPair.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            // An element that reads too few or too many bytes shifts every later element, since
            // reads continue from the current stream position.
            result[i] = itemReader(stream);
        }
        return result;
    }
    public override int AllocationSize(IdentifierCommitmentPair[] value) {
        var sizeForLength = 4;

        if (value == null) {
            return sizeForLength;
        }
        var allocationSizeFn = FfiConverterTypeIdentifierCommitmentPair.INSTANCE.AllocationSize;
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        // The returned size covers the count plus all elements, and only these bytes, as written
        // by this converter.
        return sizeForLength + sizeForItems;
    }
    public override void Write(IdentifierCommitmentPair[] value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }
        stream.WriteInt(value.Length);;
        var writerFn = FfiConverterTypeIdentifierCommitmentPair.INSTANCE.Write;
        value.ForEach(item => writerFn(item, stream));
    }

    public static FfiConverterSequenceTypeIdentifierCommitmentPair INSTANCE = new FfiConverterSequenceTypeIdentifierCommitmentPair();
}




/// <summary>
/// Count-prefixed converter for IdentifierPublicKeyPair arrays, delegating elements to
/// FfiConverterTypeIdentifierPublicKeyPair.
/// </summary>
internal class FfiConverterSequenceTypeIdentifierPublicKeyPair: FfiConverterRustBuffer<IdentifierPublicKeyPair[]> {
    public override IdentifierPublicKeyPair[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return System.Array.Empty<IdentifierPublicKeyPair>();
        }
        var result = new IdentifierPublicKeyPair[length];
        var itemReader = FfiConverterTypeIdentifierPublicKeyPair.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            result[i] = itemReader(stream);
        }
        return result;
    }
    public override int AllocationSize(IdentifierPublicKeyPair[] value) {
        var sizeForLength = 4;

        if (value == null) {
            return sizeForLength;
        }
        var allocationSizeFn = FfiConverterTypeIdentifierPublicKeyPair.INSTANCE.AllocationSize;
        // Example: four pairs of 9 bytes each give 4 + 36 = 40 bytes.
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }
    public override void Write(IdentifierPublicKeyPair[] value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }
        // The written count is the array length, so Read allocates exactly as many slots as
        // elements that follow.
        stream.WriteInt(value.Length);;
        var writerFn = FfiConverterTypeIdentifierPublicKeyPair.INSTANCE.Write;
        value.ForEach(item => writerFn(item, stream));
    }

    public static FfiConverterSequenceTypeIdentifierPublicKeyPair INSTANCE = new FfiConverterSequenceTypeIdentifierPublicKeyPair();
}




/// <summary>
/// Count-prefixed converter for IdentifierSignaturePair arrays, delegating elements to
/// FfiConverterTypeIdentifierSignaturePair.
/// </summary>
internal class FfiConverterSequenceTypeIdentifierSignaturePair: FfiConverterRustBuffer<IdentifierSignaturePair[]> {
    public override IdentifierSignaturePair[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return System.Array.Empty<IdentifierSignaturePair>();
        }
        // A count larger than the elements actually present leads the element reader past the data
        // written for this array.
        var result = new IdentifierSignaturePair[length];
        var itemReader = FfiConverterTypeIdentifierSignaturePair.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            result[i] = itemReader(stream);
        }
        return result;
    }
    public override int AllocationSize(IdentifierSignaturePair[] value) {
        var sizeForLength = 4;

        if (value == null) {
            return sizeForLength;
        }
        var allocationSizeFn = FfiConverterTypeIdentifierSignaturePair.INSTANCE.AllocationSize;
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }
    public override void Write(IdentifierSignaturePair[] value, BigEndianStream stream) {
        // Null becomes a zero count; callers cannot distinguish it from an empty array after a
        // round trip.
        if (value == null) {
            stream.WriteInt(0);
            return;
        }
        stream.WriteInt(value.Length);;
        var writerFn = FfiConverterTypeIdentifierSignaturePair.INSTANCE.Write;
        value.ForEach(item => writerFn(item, stream));
    }

    public static FfiConverterSequenceTypeIdentifierSignaturePair INSTANCE = new FfiConverterSequenceTypeIdentifierSignaturePair();
}




/// <summary>
/// Count-prefixed converter for LeafRecovery arrays, delegating elements to
/// FfiConverterTypeLeafRecovery.
/// </summary>
internal class FfiConverterSequenceTypeLeafRecovery: FfiConverterRustBuffer<LeafRecovery[]> {
    public override LeafRecovery[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return System.Array.Empty<LeafRecovery>();
        }
        var result = new LeafRecovery[length];
        var itemReader = FfiConverterTypeLeafRecovery.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            // Each slot is filled in turn; an exception from the element reader abandons the
            // partly filled array.
            result[i] = itemReader(stream);
        }
        return result;
    }
    public override int AllocationSize(LeafRecovery[] value) {
        var sizeForLength = 4;

        if (value == null) {
            return sizeForLength;
        }
        var allocationSizeFn = FfiConverterTypeLeafRecovery.INSTANCE.AllocationSize;
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        // Sum is checked, so an int overflow in the total throws rather than returning a wrapped
        // size.
        return sizeForLength + sizeForItems;
    }
    public override void Write(LeafRecovery[] value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }
        // The count is written before any element, matching the order in which Read consumes them.
        stream.WriteInt(value.Length);;
        var writerFn = FfiConverterTypeLeafRecovery.INSTANCE.Write;
        value.ForEach(item => writerFn(item, stream));
    }

    /// <summary>
    /// Static instance created when the class is initialized, through which LeafRecovery sequences
    /// are converted.
    /// </summary>
    public static FfiConverterSequenceTypeLeafRecovery INSTANCE = new FfiConverterSequenceTypeLeafRecovery();
}


}
