using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Bralatra.Sdk.Spark;






public interface ISdkContext {
    
}

public class SdkContext : ISdkContext, IDisposable
{
    protected IntPtr pointer;
    private int _wasDestroyed = 0;
    /// <summary>
    /// Starts at 1 for the object's own reference. Destroy drops that reference, so the native
    /// object is freed only when this reaches 0 after disposal and every call in progress has
    /// finished.
    /// </summary>
    private long _callCounter = 1L;

    public SdkContext(IntPtr pointer)
    {
        this.pointer = pointer;
    }

    ~SdkContext()
    {
        Destroy();
    }

    protected void FreeRustArcPtr()
    {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
            _UniFFILib.uniffi_bralatra_sdk_spark_fn_free_sdkcontext(this.pointer, ref status);
        });
    }

    protected IntPtr CloneRustArcPtr()
    {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
            return _UniFFILib.uniffi_bralatra_sdk_spark_fn_clone_sdkcontext(this.pointer, ref status);
        });
    }

    public void Destroy()
    {
        // The flag releases the initial reference exactly once, even if both Dispose and the
        // finalizer get here.
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
            if (Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }
    }

    public void Dispose()
    {
        Destroy();
        // Once Destroy has run, the finalizer has nothing left to do.
        GC.SuppressFinalize(this);
    }

    private void IncrementCallCounter()
    {
        // Call counter increments here.
        // This is so that we can ensure that the object is not destroyed while it is being used.
        // https://stackoverflow.com/questions/31621644/atomic-compare-and-swap-in-c-sharp
        long currentValue, newValue;
        // This uses a compare-and-swap loop instead of a plain increment, so a counter that has
        // reached 0 is never raised again and a freed pointer is never handed out.
        do
        {
            currentValue = Interlocked.Read(ref _callCounter);

            // If it is 0 already, that means it has been destroyed.
            if (currentValue == 0L)
            {
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }

            // Increment the current value to get the new value.
            if (currentValue == Int64.MaxValue)
            {
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            }

            newValue = currentValue + 1;
        }
        while (Interlocked.CompareExchange(ref _callCounter, newValue, currentValue) != currentValue);
    }

    private void DecrementCallCounter() {
        // Now we can decrement the call counter to show that the call is complete.
        if (Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    internal void CallWithPointer(Action<nint> action) {
        IncrementCallCounter();
        try {
            // The callee receives a clone of the handle, not this.pointer itself.
            action(CloneRustArcPtr());
        } finally {
            // This decrements the call counter.
            DecrementCallCounter();
        }
    }

    internal T CallWithPointer<T>(Func<nint,T> func) {
        IncrementCallCounter();
        try {
            return func(CloneRustArcPtr());
        } finally {
            // This decrements the call counter.
            DecrementCallCounter();
        }
    }
}

class FfiConverterTypeSdkContext: FfiConverter<SdkContext, nint> {
    public static FfiConverterTypeSdkContext INSTANCE = new FfiConverterTypeSdkContext();

    // Convert an FFI type to a C# type
    public override SdkContext Lift(nint value) {
        return new SdkContext(value);
    }

    // Read an FFI type from a `BigEndianStream`, according to the FFI format spec
    public override SdkContext Read(BigEndianStream stream) {
        return Lift(new IntPtr(stream.ReadLong()));
    }

    // Convert a C# type to an FFI type
    public override nint Lower(SdkContext value) {
        return value.CallWithPointer(thisPtr => {
            return thisPtr;
        });
    }

    // Write a C# type in an FFI format to a `BigEndianStream`
    public override void Write(SdkContext value, BigEndianStream stream) {
        stream.WriteLong(Lower(value).ToInt64());
    }

    // Compute the size of a C# type in an FFI format
    public override int AllocationSize(SdkContext value) {
        // The handle is always written as one 64-bit long, which takes 8 bytes.
        return 8;
    }
}
