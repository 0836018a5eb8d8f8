using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Bralatra.Sdk.Spark
{
/// <summary>
/// Handle to a resolved set of SDK stores.
/// </summary>
public interface IResolvedStores
{
}

/// <summary>
/// Handle to a resolved set of SDK stores.
/// </summary>
public class ResolvedStores
    : IDisposable, IResolvedStores
{
    protected IntPtr pointer;
    private int _wasDestroyed = 0;
    /// <summary>
    /// Starts at 1 for the object's own reference. Each in-flight call adds one, and native memory
    /// is freed when the count reaches 0.
    /// </summary>
    private long _callCounter = 1;

    public ResolvedStores(IntPtr pointer)
    {
        this.pointer = pointer;
    }

    ~ResolvedStores()
    {
        Destroy();
    }

    protected void FreeRustArcPtr()
    {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
            _UniFFILib.uniffi_bralatra_sdk_spark_fn_free_resolvedstores(this.pointer, ref status);
        });
    }

    protected IntPtr CloneRustArcPtr()
    {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) =>
        {
            return _UniFFILib.uniffi_bralatra_sdk_spark_fn_clone_resolvedstores(this.pointer, ref status);
        });
    }

    public void Destroy()
    {
        // The flag makes Destroy idempotent, so Dispose plus the finalizer drop the object's own
        // reference only once.
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0)
        {
            // If calls are still running, the last DecrementCallCounter frees the pointer instead.
            if (Interlocked.Decrement(ref _callCounter) == 0)
            {
                FreeRustArcPtr();
            }
        }
    }

    public void Dispose()
    {
        Destroy();
        // Destroy already ignores repeats, so this only spares the finalizer run.
        GC.SuppressFinalize(this);
    }

    private void IncrementCallCounter()
    {
        while (true)
        {
            var count = Interlocked.Read(ref _callCounter);
            // Zero means the pointer has already been freed, and counting up from there would use
            // freed memory.
            if (count == 0)
                throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            // Refusing at long.MaxValue keeps count + 1 from wrapping to a negative value.
            if (count == long.MaxValue)
                throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            // CAS loop to prevent race condition between read and increment
            if (Interlocked.CompareExchange(ref _callCounter, count + 1, count) == count)
                break;
        }
    }

    private void DecrementCallCounter()
    {
        if (Interlocked.Decrement(ref _callCounter) == 0)
        {
            FreeRustArcPtr();
        }
    }

    /// <summary>
    /// Internal method to execute code with the pointer while the ResolvedStores is guaranteed
    /// not to be freed by another thread.
    /// This counts as one call to the ResolvedStores, preventing Destroy from being called
    /// until after <paramref name="action"/> has been invoked and returned.
    /// </summary>
    internal void CallWithPointer(Action<IntPtr> action)
    {
        this.IncrementCallCounter();
        try
        {
            // The action receives a clone, so this object's own pointer stays owned here.
            action(this.CloneRustArcPtr());
        }
        finally
        {
            this.DecrementCallCounter();
        }
    }

    /// <summary>
    /// Internal method to execute code with the pointer while the ResolvedStores is guaranteed
    /// not to be freed by another thread.
    /// This counts as one call to the ResolvedStores, preventing Destroy from being called
    /// until after <paramref name="func"/> has been invoked and returned.
    /// </summary>
    internal T CallWithPointer<T>(Func<IntPtr, T> func)
    {
        this.IncrementCallCounter();
        try
        {
            return func(this.CloneRustArcPtr());
        }
        finally
        {
            this.DecrementCallCounter();
        }
    }

}

internal class FfiConverterTypeResolvedStores : FfiConverter<ResolvedStores, IntPtr>
{
    public static FfiConverterTypeResolvedStores INSTANCE = new FfiConverterTypeResolvedStores();

    public override IntPtr Lower(ResolvedStores value)
    {
        // Returns a cloned pointer, so this instance stays usable after lowering.
        return value.CallWithPointer<IntPtr>(thisPtr => thisPtr);
    }

    public override ResolvedStores Lift(IntPtr value)
    {
        return new ResolvedStores(value);
    }

    public override ResolvedStores Read(BigEndianStream stream)
    {
        return Lift(new IntPtr(stream.ReadLong()));
    }

    public override int AllocationSize(ResolvedStores value)
    {
        return 8;
    }

    public override void Write(ResolvedStores value, BigEndianStream stream)
    {
        stream.WriteLong(Lower(value).ToInt64());
    }
}
}
