// The runtime layer the generated bindings stand on: the buffer and call-status structs, the
// big-endian stream, the converter bases, the handle map and the sync and async call helpers.

#nullable enable

using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

namespace Bralatra.Sdk.Spark;

/// <summary>
/// A byte buffer owned by the native side. Its memory is allocated and freed only by the native
/// library's rustbuffer functions.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct RustBuffer {
    public ulong capacity;
    public ulong len;
    public IntPtr data;

    public static RustBuffer Alloc(int size) {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            var buffer = _UniFFILib.ffi_bralatra_sdk_spark_rustbuffer_alloc(Convert.ToUInt64(size), ref status);
            if (buffer.data == IntPtr.Zero && size != 0) {
                throw new InternalException($"RustBuffer.Alloc() returned null data pointer (size={size})");
            }
            return buffer;
        });
    }

    public static void Free(RustBuffer buffer) {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            _UniFFILib.ffi_bralatra_sdk_spark_rustbuffer_free(buffer, ref status);
        });
    }

    public BigEndianStream AsStream() {
        unsafe {
            return new BigEndianStream(new UnmanagedMemoryStream((byte*)data.ToPointer(), Convert.ToInt64(len)));
        }
    }

    public BigEndianStream AsWriteableStream() {
        unsafe {
            return new BigEndianStream(new UnmanagedMemoryStream((byte*)data.ToPointer(), Convert.ToInt64(capacity), Convert.ToInt64(capacity), FileAccess.Write));
        }
    }
}

/// <summary>
/// Bytes owned by this side, lent to the native side for the length of one call.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct ForeignBytes {
    public int length;
    public IntPtr data;
}

[StructLayout(LayoutKind.Sequential)]
public struct UniffiRustCallStatus {
    public sbyte code;
    public RustBuffer error_buf;

    public bool IsSuccess() {
        return code == UniffiCallbackResponseStatus.SUCCESS;
    }

    public bool IsError() {
        return code == UniffiCallbackResponseStatus.ERROR;
    }

    public bool IsPanic() {
        return code == UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
    }
}

/// <summary>
/// The codes a call status carries, both for native calls and for callbacks answered from here.
/// </summary>
internal static class UniffiCallbackResponseStatus {
    public const sbyte SUCCESS = 0;
    public const sbyte ERROR = 1;
    public const sbyte UNEXPECTED_ERROR = 2;
}

public class UniffiException: Exception {
    public UniffiException(): base() {}
    public UniffiException(string message): base(message) {}
}

public class InternalException: UniffiException {
    public InternalException(string message): base(message) {}
}

public class UndeclaredErrorException: InternalException {
    public UndeclaredErrorException(string message): base(message) {}
}

/// <summary>
/// Reads and writes the buffers' big-endian layout.
/// </summary>
public class BigEndianStream {
    Stream stream;
    public BigEndianStream(Stream stream) {
        this.stream = stream;
    }

    public bool HasRemaining() {
        return (stream.Length - stream.Position) > 0;
    }

    public long Position {
        get => stream.Position;
        set => stream.Position = value;
    }

    public void WriteBytes(byte[] value) {
        stream.Write(value, 0, value.Length);
    }

    public void WriteByte(byte value) => stream.WriteByte(value);

    public void WriteUShort(ushort value) {
        stream.WriteByte((byte)(value >> 8));
        stream.WriteByte((byte)value);
    }

    public void WriteUInt(uint value) {
        stream.WriteByte((byte)(value >> 24));
        stream.WriteByte((byte)(value >> 16));
        stream.WriteByte((byte)(value >> 8));
        stream.WriteByte((byte)value);
    }

    public void WriteULong(ulong value) {
        WriteUInt((uint)(value >> 32));
        WriteUInt((uint)value);
    }

    public void WriteSByte(sbyte value) => stream.WriteByte((byte)value);
    public void WriteInt(int value) => WriteUInt((uint)value);
    public void WriteLong(long value) => WriteULong((ulong)value);
    public void WriteDouble(double value) => WriteLong(BitConverter.DoubleToInt64Bits(value));

    public byte[] ReadBytes(int length) {
        CheckRemaining(length);
        byte[] result = new byte[length];
        stream.ReadExactly(result, 0, length);
        return result;
    }

    public byte ReadByte() {
        CheckRemaining(1);
        return Convert.ToByte(stream.ReadByte());
    }

    public ushort ReadUShort() {
        CheckRemaining(2);
        return (ushort)(stream.ReadByte() << 8 | stream.ReadByte());
    }

    public uint ReadUInt() {
        CheckRemaining(4);
        return (uint)(stream.ReadByte() << 24
            | stream.ReadByte() << 16
            | stream.ReadByte() << 8
            | stream.ReadByte());
    }

    public ulong ReadULong() {
        return (ulong)ReadUInt() << 32 | ReadUInt();
    }

    public sbyte ReadSByte() => (sbyte)ReadByte();
    public int ReadInt() => (int)ReadUInt();
    public long ReadLong() => (long)ReadULong();
    public double ReadDouble() => BitConverter.Int64BitsToDouble(ReadLong());

    private void CheckRemaining(int length) {
        if (stream.Length - stream.Position < length) {
            throw new InternalException("buffer ends before the value does");
        }
    }
}

public abstract class FfiConverter<CsType, FfiType> {
    // Convert an FFI type to a C# type
    public abstract CsType Lift(FfiType value);

    // Convert C# type to an FFI type
    public abstract FfiType Lower(CsType value);

    // Read a C# type from a `ByteBuffer`
    public abstract CsType Read(BigEndianStream stream);

    // Calculate bytes to allocate when creating a `RustBuffer`; at least as many as Write writes.
    public abstract int AllocationSize(CsType value);

    // Write a C# type to a `ByteBuffer`
    public abstract void Write(CsType value, BigEndianStream stream);

    // Lower a value into a `RustBuffer`
    public RustBuffer LowerIntoRustBuffer(CsType value) {
        var rbuf = RustBuffer.Alloc(AllocationSize(value));
        try {
            var stream = rbuf.AsWriteableStream();
            Write(value, stream);
            rbuf.len = Convert.ToUInt64(stream.Position);
            return rbuf;
        } catch {
            RustBuffer.Free(rbuf);
            throw;
        }
    }

    // Lift a value from a `RustBuffer`, and free it.
    protected CsType LiftFromRustBuffer(RustBuffer rbuf) {
        var stream = rbuf.AsStream();
        try {
            var item = Read(stream);
            if (stream.HasRemaining()) {
                throw new InternalException("junk remaining in buffer after lifting, something is very wrong!!");
            }
            return item;
        } finally {
            RustBuffer.Free(rbuf);
        }
    }
}

// FfiConverter that uses `RustBuffer` as the FfiType
public abstract class FfiConverterRustBuffer<CsType>: FfiConverter<CsType, RustBuffer> {
    public override CsType Lift(RustBuffer value) {
        return LiftFromRustBuffer(value);
    }
    public override RustBuffer Lower(CsType value) {
        return LowerIntoRustBuffer(value);
    }
}

// Error handler for calls that can fail with a declared error: lifts the error buffer into the
// typed exception.
interface CallStatusErrorHandler<E> where E: Exception {
    E Lift(RustBuffer error_buf);
}

// CallStatusErrorHandler implementation for times when we don't expect a CALL_ERROR
class NullCallStatusErrorHandler: CallStatusErrorHandler<UniffiException> {
    public static NullCallStatusErrorHandler INSTANCE = new NullCallStatusErrorHandler();

    public UniffiException Lift(RustBuffer error_buf) {
        RustBuffer.Free(error_buf);
        return new UndeclaredErrorException("library has returned an error not declared in UNIFFI interface file");
    }
}

// Helpers for calling Rust: they check the call status and raise its error.
class _UniffiHelpers {
    public delegate void RustCallAction(ref UniffiRustCallStatus status);
    public delegate U RustCallFunc<out U>(ref UniffiRustCallStatus status);

    // Call a rust function that returns a Result<>.  Pass in the Error class companion that corresponds to the Err
    public static U RustCallWithError<U, E>(CallStatusErrorHandler<E> errorHandler, RustCallFunc<U> callback)
        where E: UniffiException
    {
        var status = new UniffiRustCallStatus();
        var return_value = callback(ref status);
        UniffiCheckCallStatus(errorHandler, ref status);
        return return_value;
    }

    // Call a rust function that returns a Result<>.  Pass in the Error class companion that corresponds to the Err
    public static void RustCallWithError<E>(CallStatusErrorHandler<E> errorHandler, RustCallAction callback)
        where E: UniffiException
    {
        _UniffiHelpers.RustCallWithError(errorHandler, (ref UniffiRustCallStatus status) => {
            callback(ref status);
            return 0;
        });
    }

    // Call a rust function that returns a plain value
    public static U RustCall<U>(RustCallFunc<U> callback) {
        return _UniffiHelpers.RustCallWithError(NullCallStatusErrorHandler.INSTANCE, callback);
    }

    // Call a rust function that returns a plain value
    public static void RustCall(RustCallAction callback) {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            callback(ref status);
            return 0;
        });
    }

    internal static void UniffiCheckCallStatus<E>(CallStatusErrorHandler<E> errorHandler, ref UniffiRustCallStatus status)
        where E: Exception
    {
        if (status.IsSuccess()) {
            return;
        } else if (status.IsError()) {
            throw errorHandler.Lift(status.error_buf);
        } else if (status.IsPanic()) {
            // when the rust code sees a panic, it tries to construct a rustbuffer
            // with the message.  but if that code panics, then it just sends back
            // an empty buffer.
            if (status.error_buf.len > 0) {
                throw new InternalException(FfiConverterString.INSTANCE.Lift(status.error_buf));
            } else {
                throw new InternalException("Rust panic");
            }
        } else {
            throw new InternalException($"Unknown rust call status: {status.code}");
        }
    }
}

// Awaits a native future: polls it with a continuation until it is ready, completes it (throwing
// the declared error the call status carries), frees it and lifts the result.
class _UniFFIAsync {
    internal const sbyte UNIFFI_RUST_FUTURE_POLL_READY = 0;
    // internal const sbyte UNIFFI_RUST_FUTURE_POLL_MAYBE_READY = 1;

    internal delegate void PollDelegate(IntPtr handle, IntPtr callback, IntPtr callbackData);
    internal delegate F CompleteFuncDelegate<F>(IntPtr handle, ref UniffiRustCallStatus status);
    internal delegate void CompleteActionDelegate(IntPtr handle, ref UniffiRustCallStatus status);

    // The continuation is kept in a static field so the GC never collects it while native code
    // holds its function pointer.
    static _UniFFILib.UniffiRustFutureContinuationCallback _continuation = (IntPtr data, sbyte pollResult) => {
        var handle = GCHandle.FromIntPtr(data);
        var tcs = (TaskCompletionSource<sbyte>)handle.Target!;
        handle.Free();
        tcs.SetResult(pollResult);
    };
    static IntPtr _continuationPointer = Marshal.GetFunctionPointerForDelegate(_continuation);

    static async Task PollUntilReady(IntPtr rustFuture, PollDelegate pollFunc) {
        sbyte pollResult;
        do {
            var tcs = new TaskCompletionSource<sbyte>(TaskCreationOptions.RunContinuationsAsynchronously);
            pollFunc(rustFuture, _continuationPointer, GCHandle.ToIntPtr(GCHandle.Alloc(tcs)));
            pollResult = await tcs.Task;
        } while (pollResult != UNIFFI_RUST_FUTURE_POLL_READY);
    }

    public static async Task<T> UniffiRustCallAsync<T, F, E>(
        IntPtr rustFuture,
        PollDelegate pollFunc,
        CompleteFuncDelegate<F> completeFunc,
        Action<IntPtr> freeFunc,
        Func<F, T> liftFunc,
        CallStatusErrorHandler<E> errorHandler
    ) where E : UniffiException
    {
        try {
            await PollUntilReady(rustFuture, pollFunc);
            var result = _UniffiHelpers.RustCallWithError(errorHandler, (ref UniffiRustCallStatus status) => completeFunc(rustFuture, ref status));
            return liftFunc(result);
        } finally {
            freeFunc(rustFuture);
        }
    }

    public static async Task UniffiRustCallAsync<E>(
        IntPtr rustFuture,
        PollDelegate pollFunc,
        CompleteActionDelegate completeFunc,
        Action<IntPtr> freeFunc,
        CallStatusErrorHandler<E> errorHandler
    ) where E : UniffiException
    {
        try {
            await PollUntilReady(rustFuture, pollFunc);
            _UniffiHelpers.RustCallWithError(errorHandler, (ref UniffiRustCallStatus status) => completeFunc(rustFuture, ref status));
        } finally {
            freeFunc(rustFuture);
        }
    }
}

/// <summary>
/// Maps the handles handed to the native side to the callback objects they stand for.
/// </summary>
public class ConcurrentHandleMap<T> where T: notnull {
    Dictionary<ulong, T> map = new Dictionary<ulong, T>();

    Object lock_ = new Object();
    ulong currentHandle = 0;

    public ulong Insert(T obj) {
        lock (lock_) {
            currentHandle += 1;
            map[currentHandle] = obj;
            return currentHandle;
        }
    }

    public bool TryGet(ulong handle, out T result) {
        lock (lock_) {
#pragma warning disable 8601 // Possible null reference assignment
            return map.TryGetValue(handle, out result);
#pragma warning restore 8601
        }
    }

    public T Get(ulong handle) {
        if (TryGet(handle, out var result)) {
            return result;
        } else {
            throw new InternalException("ConcurrentHandleMap: Invalid handle");
        }
    }

    public bool Remove(ulong handle) {
        return Remove(handle, out _);
    }

    public bool Remove(ulong handle, out T result) {
        lock (lock_) {
            // Possible null reference assignment
#pragma warning disable 8601
            if (map.TryGetValue(handle, out result)) {
#pragma warning restore 8601
                map.Remove(handle);
                return true;
            } else {
                return false;
            }
        }
    }
}

class FFIObjectUtil {
    public static void DisposeAll(params Object?[] list) {
        foreach (var obj in list) {
            Dispose(obj);
        }
    }

    // Disposes objects, and the objects inside collections, by inspecting them at run time.
    private static void Dispose(Object? obj) {
        if (obj == null) {
            return;
        }

        if (obj is IDisposable disposable) {
            disposable.Dispose();
            return;
        }

        if (obj is System.Collections.IDictionary dictionary) {
            foreach (var value in dictionary.Values) {
                Dispose(value);
            }
            return;
        }

        if (obj is System.Collections.IEnumerable enumerable && obj is not string) {
            foreach (var value in enumerable) {
                Dispose(value);
            }
        }
    }
}

static class _UniffiEnumerableExtensions {
    public static void ForEach<T>(this IEnumerable<T> items, Action<T> action) {
        foreach (var item in items) {
            action(item);
        }
    }
}
