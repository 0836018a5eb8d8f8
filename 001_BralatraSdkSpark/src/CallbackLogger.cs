// The SDK's logging hook: an application Logger receives each log line as a LogEntry, through a
// synchronous callback.

#nullable enable

using System;
using System.Runtime.InteropServices;

namespace Bralatra.Sdk.Spark;

/// <summary>
/// Log returns void, not a Task, so the native side waits for it to return before going on.
/// </summary>
public interface Logger {
    void Log(LogEntry entry);
}

/// <summary>
/// A log line as two strings. The level comes first and the line second, and the converter keeps
/// that order on the wire.
/// </summary>
public record LogEntry (
    string level, 
    string line
) {
}

/// <summary>
/// Encodes a LogEntry as two strings back to back, with no count or tag of its own.
/// </summary>
internal class FfiConverterTypeLogEntry: FfiConverterRustBuffer<LogEntry> {
    public static FfiConverterTypeLogEntry INSTANCE = new FfiConverterTypeLogEntry();

    /// <summary>
    /// C# evaluates arguments left to right, so the first string read becomes level and the second
    /// becomes line, matching Write's order.
    /// </summary>
    public override LogEntry Read(BigEndianStream stream) {
        return new LogEntry(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The sum of both strings' encoded sizes, which is exactly what Write emits.
    /// </summary>
    public override int AllocationSize(LogEntry value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.level) +
            FfiConverterString.INSTANCE.AllocationSize(value.line);
    }

    /// <summary>
    /// The level is written before the line. Swapping these two lines would swap the fields on the
    /// other side.
    /// </summary>
    public override void Write(LogEntry value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.level, stream);
            FfiConverterString.INSTANCE.Write(value.line, stream);
    }
}

/// <summary>
/// Passes a Logger across as a handle into its own handleMap, the same scheme as the
/// ExternalSparkSigner converter. Handles here are looked up only in this map.
/// </summary>
class FfiConverterTypeLogger: FfiConverter<Logger, IntPtr> {
    public static FfiConverterTypeLogger INSTANCE = new FfiConverterTypeLogger();

    /// <summary>
    /// Registers the logger vtable on first use of the converter, before any Logger can be lowered.
    /// </summary>
    static FfiConverterTypeLogger() { UniffiCallbackInterfaceLogger.Register(); }

    public ConcurrentHandleMap<Logger> handleMap = new ConcurrentHandleMap<Logger>();

    public override IntPtr Lower(Logger value) {
        return (IntPtr)handleMap.Insert(value);
    }

    public override Logger Lift(IntPtr value) {
        return handleMap.Get((ulong)value);
    }

    public override Logger Read(BigEndianStream stream) {
        return Lift(new IntPtr(stream.ReadLong()));
    }

    public override int AllocationSize(Logger value) {
        return 8;
    }

    public override void Write(Logger value, BigEndianStream stream) {
        stream.WriteLong(Lower(value).ToInt64());
    }
}

/// <summary>
/// Holds the two functions the native side calls for a logger: log, and the free function that
/// releases a handle.
/// </summary>
internal class UniffiCallbackInterfaceLogger {
    // Log: UniffiCallbackInterfaceLoggerMethod0. Synchronous, like IsRemote: it runs on the native
    // caller's thread and returns when the logger has taken the line.
    private static void Log(ulong uniffiHandle, RustBuffer entry, IntPtr uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err) {
        // TryGet finds the logger for this handle without removing it. If the handle is not in the
        // map, for example after UniffiFree removed it, InternalException is thrown naming the
        // handle.
        if (FfiConverterTypeLogger.INSTANCE.handleMap.TryGet(uniffiHandle, out var uniffiObject)) {
            // Lifts the serialized entry into a LogEntry and hands it to the application on the
            // calling thread. When Log returns, the trampoline returns.
            uniffiObject.Log(FfiConverterTypeLogEntry.INSTANCE.Lift(entry));
            return;
        }
        throw new InternalException($"No callback in handlemap '{uniffiHandle}'");
    }

    /// <summary>
    /// Called by the native side when it drops a logger handle. Once removed, that handle makes Log
    /// take the throw branch.
    /// </summary>
    private static void UniffiFree(ulong handle) {
        FfiConverterTypeLogger.INSTANCE.handleMap.Remove(handle);
    }

    /// <summary>
    /// These static fields keep the delegates reachable. The native side holds raw function
    /// pointers made from them, and a collected delegate would leave those pointers dangling.
    /// </summary>
    static _UniFFILib.UniffiCallbackInterfaceLoggerMethod0 _m0 = Log;
    static _UniFFILib.UniffiCallbackInterfaceFree _callback_interface_free = UniffiFree;

    /// <summary>
    /// Builds the vtable from the two delegate pointers and pins it with a GCHandle. The pinned
    /// handle is not stored, so the vtable stays at a fixed address for the rest of the process.
    /// </summary>
    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceLogger {
            log = Marshal.GetFunctionPointerForDelegate(_m0),
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_callback_interface_free),
        };
        // Passes the pinned vtable's address to the native side. From then on, log calls for
        // lowered loggers arrive through it.
        _UniFFILib.uniffi_bralatra_sdk_spark_fn_init_callback_vtable_logger(GCHandle.Alloc(vtable, GCHandleType.Pinned).AddrOfPinnedObject());
    }
}
