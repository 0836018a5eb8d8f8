/*
 * Converts arrays of ten element types to and from a count-prefixed layout on a BigEndianStream,
 * one class per element type. Each Write emits the element count and then each element through
 * that element type's own converter singleton. Read takes the count back, allocates the array and
 * decodes that many elements in turn. AllocationSize adds the count prefix to the per-element
 * sizes, so a buffer can be sized before Write fills it. A null array is written as a zero count
 * and therefore reads back as an empty array, never as null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Linq;

namespace Bralatra.Sdk.Spark {
/// <summary>
/// Holds no per-element state; every element's bytes are left entirely to
/// FfiConverterTypeStoredCrossChainSwap.INSTANCE.
/// </summary>
internal class FfiConverterSequenceTypeStoredCrossChainSwap: FfiConverterRustBuffer<StoredCrossChainSwap[]> {
    public override StoredCrossChainSwap[] Read(BigEndianStream stream) {
        // The count comes first. The element data after it is consumed back-to-back with no
        // separators, so each element read must consume exactly the bytes its Write produced.
        var length = stream.ReadInt();
        // Zero returns the shared empty array instead of allocating. A negative count skips this
        // branch, and the array allocation below throws.
        if (length == 0) {
            return Array.Empty<StoredCrossChainSwap>();
        }
        var array = new StoredCrossChainSwap[length];
        // The element reader is fetched once, outside the loop, rather than on every iteration.
        var readfn = FfiConverterTypeStoredCrossChainSwap.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            array[i] = readfn(stream);
        }
        return array;
    }

    public override int AllocationSize(StoredCrossChainSwap[] value) {
        // The 4 is charged for the count prefix that Write emits. It is charged even for null,
        // which matches the zero count Write still writes.
        int size = 4;
        if (value == null) {
            return size;
        }
        var allocationSizeFn = FfiConverterTypeStoredCrossChainSwap.INSTANCE.AllocationSize;
        // Example: three swaps sized 10, 12 and 8 sum to 30, for a total of 34. An empty array
        // gives 4, the same as null. Enumerable.Sum over int is checked, so a per-element total
        // past int.MaxValue throws.
        var sum = value.Sum(item => allocationSizeFn(item));
        return size + sum;
    }

    public override void Write(StoredCrossChainSwap[] value, BigEndianStream stream) {
        if (value == null) {
            // Null is encoded exactly like an empty array, so the difference is lost and Read
            // returns an empty array.
            stream.WriteInt(0);
            return;
        }

        // The count must come before the elements because Read uses it to size the array before
        // decoding any element.
        stream.WriteInt(value.Length);
        var writeFn = FfiConverterTypeStoredCrossChainSwap.INSTANCE.Write;
        value.ForEach(item => writeFn(item, stream));
    }

    /// <summary>
    /// Shared converter reached by other code through INSTANCE, the same way this class reaches its
    /// element converter.
    /// </summary>
    public static FfiConverterSequenceTypeStoredCrossChainSwap INSTANCE = new FfiConverterSequenceTypeStoredCrossChainSwap();
}

/// <summary>
/// Same count-then-elements layout, here for TokenAllowance, whose element encoding belongs to
/// FfiConverterTypeTokenAllowance.
/// </summary>
internal class FfiConverterSequenceTypeTokenAllowance: FfiConverterRustBuffer<TokenAllowance[]> {
    public override TokenAllowance[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return Array.Empty<TokenAllowance>();
        }
        var array = new TokenAllowance[length];
        var readfn = FfiConverterTypeTokenAllowance.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            // Elements are stored at indices 0 through length-1 in stream order, so the array
            // order matches the order in which Write emitted them.
            array[i] = readfn(stream);
        }
        return array;
    }

    public override int AllocationSize(TokenAllowance[] value) {
        int size = 4;
        if (value == null) {
            return size;
        }
        var allocationSizeFn = FfiConverterTypeTokenAllowance.INSTANCE.AllocationSize;
        // Elements may differ in size, so the total is summed per element rather than multiplied
        // by the count.
        var sum = value.Sum(item => allocationSizeFn(item));
        return size + sum;
    }

    public override void Write(TokenAllowance[] value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }

        // value.Length is the prefix, so AllocationSize must keep counting the same 4 bytes or the
        // reserved size falls short.
        stream.WriteInt(value.Length);
        var writeFn = FfiConverterTypeTokenAllowance.INSTANCE.Write;
        value.ForEach(item => writeFn(item, stream));
    }

    public static FfiConverterSequenceTypeTokenAllowance INSTANCE = new FfiConverterSequenceTypeTokenAllowance();
}

/// <summary>
/// Count-prefixed sequence converter for WatchedDepositAddress, built on
/// FfiConverterTypeWatchedDepositAddress.
/// </summary>
internal class FfiConverterSequenceTypeWatchedDepositAddress: FfiConverterRustBuffer<WatchedDepositAddress[]> {
    public override WatchedDepositAddress[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return Array.Empty<WatchedDepositAddress>();
        }
        // A positive count allocates the full array up front, so a large count from the stream
        // reserves that many slots before any element is decoded.
        var array = new WatchedDepositAddress[length];
        var readfn = FfiConverterTypeWatchedDepositAddress.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            array[i] = readfn(stream);
        }
        return array;
    }

    public override int AllocationSize(WatchedDepositAddress[] value) {
        int size = 4;
        if (value == null) {
            return size;
        }
        // Runs only for a non-null array; null has already returned just the prefix size.
        var allocationSizeFn = FfiConverterTypeWatchedDepositAddress.INSTANCE.AllocationSize;
        var sum = value.Sum(item => allocationSizeFn(item));
        return size + sum;
    }

    public override void Write(WatchedDepositAddress[] value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }

        stream.WriteInt(value.Length);
        var writeFn = FfiConverterTypeWatchedDepositAddress.INSTANCE.Write;
        value.ForEach(item => writeFn(item, stream));
    }

    public static FfiConverterSequenceTypeWatchedDepositAddress INSTANCE = new FfiConverterSequenceTypeWatchedDepositAddress();
}

/// <summary>
/// Count-prefixed sequence converter for WatchtowerExitRecovery.
/// </summary>
internal class FfiConverterSequenceTypeWatchtowerExitRecovery: FfiConverterRustBuffer<WatchtowerExitRecovery[]> {
    public override WatchtowerExitRecovery[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return Array.Empty<WatchtowerExitRecovery>();
        }
        var array = new WatchtowerExitRecovery[length];
        var readfn = FfiConverterTypeWatchtowerExitRecovery.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            array[i] = readfn(stream);
        }
        return array;
    }

    public override int AllocationSize(WatchtowerExitRecovery[] value) {
        int size = 4;
        if (value == null) {
            return size;
        }
        var allocationSizeFn = FfiConverterTypeWatchtowerExitRecovery.INSTANCE.AllocationSize;
        // Example: two recoveries of 20 and 25 bytes give 4 + 45 = 49.
        var sum = value.Sum(item => allocationSizeFn(item));
        return size + sum;
    }

    public override void Write(WatchtowerExitRecovery[] value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }

        // Read and AllocationSize depend on this exact layout. Changing the prefix here without
        // changing them makes Read misinterpret the bytes that follow.
        stream.WriteInt(value.Length);
        var writeFn = FfiConverterTypeWatchtowerExitRecovery.INSTANCE.Write;
        value.ForEach(item => writeFn(item, stream));
    }

    public static FfiConverterSequenceTypeWatchtowerExitRecovery INSTANCE = new FfiConverterSequenceTypeWatchtowerExitRecovery();
}

/// <summary>
/// Count-prefixed sequence converter for Webhook, delegating each element to
/// FfiConverterTypeWebhook.
/// </summary>
internal class FfiConverterSequenceTypeWebhook: FfiConverterRustBuffer<Webhook[]> {
    public override Webhook[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        // An empty input comes back as Array.Empty, so callers should test Length, not reference
        // identity or null.
        if (length == 0) {
            return Array.Empty<Webhook>();
        }
        var array = new Webhook[length];
        var readfn = FfiConverterTypeWebhook.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            array[i] = readfn(stream);
        }
        return array;
    }

    public override int AllocationSize(Webhook[] value) {
        int size = 4;
        if (value == null) {
            return size;
        }
        var allocationSizeFn = FfiConverterTypeWebhook.INSTANCE.AllocationSize;
        // A single webhook gives 4 plus that webhook's own size.
        var sum = value.Sum(item => allocationSizeFn(item));
        return size + sum;
    }

    public override void Write(Webhook[] value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }

        stream.WriteInt(value.Length);
        var writeFn = FfiConverterTypeWebhook.INSTANCE.Write;
        // Elements are written in sequence after the count, with no per-element length, so the
        // element converter alone decides where each one ends.
        value.ForEach(item => writeFn(item, stream));
    }

    public static FfiConverterSequenceTypeWebhook INSTANCE = new FfiConverterSequenceTypeWebhook();
}

/// <summary>
/// Count-prefixed sequence converter for CpfpInput.
/// </summary>
internal class FfiConverterSequenceTypeCpfpInput: FfiConverterRustBuffer<CpfpInput[]> {
    public override CpfpInput[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return Array.Empty<CpfpInput>();
        }
        var array = new CpfpInput[length];
        var readfn = FfiConverterTypeCpfpInput.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            // Each call advances the stream past one CpfpInput, so the next iteration starts at
            // the following element.
            array[i] = readfn(stream);
        }
        return array;
    }

    public override int AllocationSize(CpfpInput[] value) {
        // Starts from the prefix size alone and adds nothing further when value is null.
        int size = 4;
        if (value == null) {
            return size;
        }
        var allocationSizeFn = FfiConverterTypeCpfpInput.INSTANCE.AllocationSize;
        var sum = value.Sum(item => allocationSizeFn(item));
        return size + sum;
    }

    public override void Write(CpfpInput[] value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }

        stream.WriteInt(value.Length);
        var writeFn = FfiConverterTypeCpfpInput.INSTANCE.Write;
        // A null element inside a non-null array is passed to the element writer as is; this
        // method does not check for it.
        value.ForEach(item => writeFn(item, stream));
    }

    public static FfiConverterSequenceTypeCpfpInput INSTANCE = new FfiConverterSequenceTypeCpfpInput();
}

/// <summary>
/// Count-prefixed sequence converter for DeliveryMethod, delegating each element to
/// FfiConverterTypeDeliveryMethod.
/// </summary>
internal class FfiConverterSequenceTypeDeliveryMethod: FfiConverterRustBuffer<DeliveryMethod[]> {
    public override DeliveryMethod[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return Array.Empty<DeliveryMethod>();
        }
        // Sized exactly to the count, so every slot is filled by the loop below before the array
        // is returned.
        var array = new DeliveryMethod[length];
        var readfn = FfiConverterTypeDeliveryMethod.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            array[i] = readfn(stream);
        }
        return array;
    }

    public override int AllocationSize(DeliveryMethod[] value) {
        int size = 4;
        if (value == null) {
            return size;
        }
        var allocationSizeFn = FfiConverterTypeDeliveryMethod.INSTANCE.AllocationSize;
        var sum = value.Sum(item => allocationSizeFn(item));
        // Example: four methods of 4 bytes each give 4 + 16 = 20.
        return size + sum;
    }

    public override void Write(DeliveryMethod[] value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }

        stream.WriteInt(value.Length);
        var writeFn = FfiConverterTypeDeliveryMethod.INSTANCE.Write;
        value.ForEach(item => writeFn(item, stream));
    }

    public static FfiConverterSequenceTypeDeliveryMethod INSTANCE = new FfiConverterSequenceTypeDeliveryMethod();
}

/// <summary>
/// Count-prefixed sequence converter for PaymentDetailsFilter.
/// </summary>
internal class FfiConverterSequenceTypePaymentDetailsFilter: FfiConverterRustBuffer<PaymentDetailsFilter[]> {
    public override PaymentDetailsFilter[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return Array.Empty<PaymentDetailsFilter>();
        }
        var array = new PaymentDetailsFilter[length];
        // Reads go through the element converter's INSTANCE, so replacing that singleton changes
        // how every filter in the sequence is decoded.
        var readfn = FfiConverterTypePaymentDetailsFilter.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            array[i] = readfn(stream);
        }
        return array;
    }

    public override int AllocationSize(PaymentDetailsFilter[] value) {
        int size = 4;
        if (value == null) {
            return size;
        }
        var allocationSizeFn = FfiConverterTypePaymentDetailsFilter.INSTANCE.AllocationSize;
        var sum = value.Sum(item => allocationSizeFn(item));
        // The result must equal what Write emits, or a buffer sized from it is too small or leaves
        // unused bytes.
        return size + sum;
    }

    public override void Write(PaymentDetailsFilter[] value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }

        stream.WriteInt(value.Length);
        var writeFn = FfiConverterTypePaymentDetailsFilter.INSTANCE.Write;
        value.ForEach(item => writeFn(item, stream));
    }

    public static FfiConverterSequenceTypePaymentDetailsFilter INSTANCE = new FfiConverterSequenceTypePaymentDetailsFilter();
}

/// <summary>
/// Count-prefixed sequence converter for SparkHtlcStatus.
/// </summary>
internal class FfiConverterSequenceTypeSparkHtlcStatus: FfiConverterRustBuffer<SparkHtlcStatus[]> {
    public override SparkHtlcStatus[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return Array.Empty<SparkHtlcStatus>();
        }
        var array = new SparkHtlcStatus[length];
        var readfn = FfiConverterTypeSparkHtlcStatus.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            // Decoding of each status, including rejection of unknown values, is left to
            // FfiConverterTypeSparkHtlcStatus.
            array[i] = readfn(stream);
        }
        return array;
    }

    public override int AllocationSize(SparkHtlcStatus[] value) {
        int size = 4;
        if (value == null) {
            return size;
        }
        var allocationSizeFn = FfiConverterTypeSparkHtlcStatus.INSTANCE.AllocationSize;
        var sum = value.Sum(item => allocationSizeFn(item));
        return size + sum;
    }

    public override void Write(SparkHtlcStatus[] value, BigEndianStream stream) {
        if (value == null) {
            // Writing only the zero count keeps null consistent with AllocationSize returning 4
            // for it.
            stream.WriteInt(0);
            return;
        }

        stream.WriteInt(value.Length);
        var writeFn = FfiConverterTypeSparkHtlcStatus.INSTANCE.Write;
        value.ForEach(item => writeFn(item, stream));
    }

    public static FfiConverterSequenceTypeSparkHtlcStatus INSTANCE = new FfiConverterSequenceTypeSparkHtlcStatus();
}

/// <summary>
/// Count-prefixed sequence converter for StoragePaymentDetailsFilter, delegating to
/// FfiConverterTypeStoragePaymentDetailsFilter.
/// </summary>
internal class FfiConverterSequenceTypeStoragePaymentDetailsFilter: FfiConverterRustBuffer<StoragePaymentDetailsFilter[]> {
    public override StoragePaymentDetailsFilter[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return Array.Empty<StoragePaymentDetailsFilter>();
        }
        var array = new StoragePaymentDetailsFilter[length];
        var readfn = FfiConverterTypeStoragePaymentDetailsFilter.INSTANCE.Read;
        for (int i = 0; i < length; i++) {
            // Elements are decoded strictly one after another; a failure in any element stops the
            // loop and no partial array is returned.
            array[i] = readfn(stream);
        }
        return array;
    }

    public override int AllocationSize(StoragePaymentDetailsFilter[] value) {
        int size = 4;
        if (value == null) {
            return size;
        }
        var allocationSizeFn = FfiConverterTypeStoragePaymentDetailsFilter.INSTANCE.AllocationSize;
        var sum = value.Sum(item => allocationSizeFn(item));
        // Example: filters of 6 and 9 bytes give 4 + 15 = 19.
        return size + sum;
    }

    public override void Write(StoragePaymentDetailsFilter[] value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }

        stream.WriteInt(value.Length);
        var writeFn = FfiConverterTypeStoragePaymentDetailsFilter.INSTANCE.Write;
        // Each filter is written in array order after the count, mirroring the index order Read
        // fills.
        value.ForEach(item => writeFn(item, stream));
    }

    /// <summary>
    /// Public static and not readonly, so it is reassignable; code that captures it, such as other
    /// converters, uses whatever instance it holds at that moment.
    /// </summary>
    public static FfiConverterSequenceTypeStoragePaymentDetailsFilter INSTANCE = new FfiConverterSequenceTypeStoragePaymentDetailsFilter();
}

}
