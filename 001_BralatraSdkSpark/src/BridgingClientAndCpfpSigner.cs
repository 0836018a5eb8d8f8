/*
 * Wraps two native objects held by pointer, BridgingClient and CpfpSignerImpl, and lets native
 * code call a C# CpfpSigner through a registered table of function pointers. Each wrapper counts
 * its running calls in _callCounter, so the native object is freed only after Destroy and the last
 * running call have both finished. Every method passes a cloned pointer to the native function,
 * lowers its argument with an FfiConverter, and awaits the native future through
 * _UniFFIAsync.UniffiRustCallAsync. The converter classes move these objects across the boundary
 * as 8-byte values. For the signer, Lower stores the C# object in a handle map, and native code
 * later releases it through the registered free callback.
 */
#pragma warning disable 105
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Threading;
using Bralatra.Sdk.Spark;

namespace Bralatra.Sdk.Spark {
    /// <summary>
    /// Async client over a native object. Each public method lowers its request, starts a native
    /// future on a cloned pointer and lifts the finished buffer into a response, and failures are
    /// mapped through FfiConverterTypeSdkError.
    /// </summary>
    public class BridgingClient : IBridgingClient, IDisposable
    {
        /// <summary>
        /// Native object reference owned by this instance. It is cloned for each call and is given
        /// to the free function once the counter reaches zero.
        /// </summary>
        protected IntPtr pointer;
        /// <summary>
        /// The first Destroy sets this to 1, so later calls, such as the finalizer after an
        /// explicit Destroy, do not decrement the counter a second time.
        /// </summary>
        private int _wasDestroyed;
        /// <summary>
        /// Starts at 1 for the reference that Destroy drops, and each CallWithPointer adds one
        /// while it runs. Example: the count is 1 after creation, 2 during a call, 1 after that
        /// call and 0 after Destroy, which frees the pointer. If Destroy runs during a call, the
        /// count goes from 2 to 1, and the call's own decrement to 0 does the free.
        /// </summary>
        private long _callCounter = 1;
        // Constructs an instance from a raw pointer. Only used by Lift.
        // In the vast majority of cases, prefer wrapping the existing constructor
        // with a static factory function (as seen with `record` types).
        public BridgingClient(IntPtr pointer)
        {
            this.pointer = pointer;
        }

        /// <summary>
        /// Cleanup for instances that are never disposed. The _wasDestroyed flag makes this a no-op
        /// if Destroy already ran.
        /// </summary>
        ~BridgingClient()
        {
            Destroy();
        }

        /// <summary>
        /// Drops this instance's native reference through RustCall, which supplies the call status
        /// that FreePointerFunc fills in.
        /// </summary>
        protected void FreeRustArcPtr()
        {
            _UniffiHelpers.RustCall(this.FreePointerFunc);
        }

        /// <summary>
        /// Gets a new native reference to the same object, so the pointer handed to a method is
        /// separate from the one this instance later frees.
        /// </summary>
        protected IntPtr CloneRustArcPtr()
        {
            return _UniffiHelpers.RustCall(this.ClonePointerFunc);
        }

        public void Destroy()
        {
            // Only allow a single call to this method.
            if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0)
            {
                // This decrement always matches the initial count of 1 given at creation time.
                if (Interlocked.Decrement(ref _callCounter) == 0)
                {
                    FreeRustArcPtr();
                }
            }
        }

        public void Dispose()
        {
            Destroy();
            // Destroy has already run, so the finalizer would do nothing useful and is skipped.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Adds one with a compare-and-swap loop and retries if another thread changed the count
        /// between the read and the swap. A count of zero means the object is already freed, so the
        /// call fails with ObjectDisposedException instead of using a freed pointer. long.MaxValue
        /// is refused so the increment cannot wrap to a negative value.
        /// </summary>
        private void IncrementCallCounter()
        {
            // Shamelessly borrowed from https://github.com/dotnet/runtime/blob/main/src/libraries/System.Private.CoreLib/src/System/Runtime/InteropServices/SafeHandle.cs
            long count;
            do
            {
                count = Interlocked.Read(ref _callCounter);
                if (count == 0)
                    throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
                if (count == long.MaxValue)
                    throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            } while (Interlocked.CompareExchange(ref _callCounter, count + 1, count) != count);
        }

        /// <summary>
        /// Pairs with IncrementCallCounter. Whichever decrement reaches zero, this one or the one
        /// in Destroy, performs the single free.
        /// </summary>
        private void DecrementCallCounter()
        {
            if (Interlocked.Decrement(ref _callCounter) == 0)
            {
                FreeRustArcPtr();
            }
        }

        /// <summary>
        /// Runs the action with a cloned pointer while the raised count keeps the object alive. The
        /// finally block lowers the count again even if the action throws.
        /// </summary>
        internal void CallWithPointer(Action<IntPtr> action)
        {
            IncrementCallCounter();
            try
            {
                action(CloneRustArcPtr());
            }
            finally
            {
                DecrementCallCounter();
            }
        }

        /// <summary>
        /// The async methods use this overload to get a native future handle. The count is released
        /// as soon as that handle is returned, not when the task completes, and the future works on
        /// its cloned pointer.
        /// </summary>
        internal T CallWithPointer<T>(Func<IntPtr, T> func)
        {
            IncrementCallCounter();
            try
            {
                return func(CloneRustArcPtr());
            }
            finally
            {
                DecrementCallCounter();
            }
        }

        
        /// <summary>
        /// Passes UniffiRustCallAsync the future handle and the poll, complete and free functions
        /// for a buffer-returning future. It also passes the converter that lifts the finished
        /// buffer and the error converter used when the status reports an error.
        /// </summary>
        public async Task<CreateBridgeResponse>BridgeFromCashApp(CreateBridgeRequest @request)  {

            return await _UniFFIAsync.UniffiRustCallAsync(
                this.CallWithPointer(thisPtr => 
                    _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_bridgingclient_bridge_from_cash_app(
                        thisPtr,
                        FfiConverterTypeCreateBridgeRequest.INSTANCE.Lower(request)
                    )
                ),
                (future, callback, continuation) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_poll_rust_buffer(future, callback, continuation),
                (IntPtr future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_complete_rust_buffer(future, ref status),
                future => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_free_rust_buffer(future),
                result => FfiConverterTypeCreateBridgeResponse.INSTANCE.Lift(result),
                FfiConverterTypeSdkError.INSTANCE);
        }

        
        /// <summary>
        /// Same pattern as BridgeFromCashApp, calling the bridge_to_cash_app native method.
        /// </summary>
        public async Task<CreateBridgeResponse>BridgeToCashApp(CreateBridgeRequest @request)  {

            return await _UniFFIAsync.UniffiRustCallAsync(
                this.CallWithPointer(thisPtr => 
                    _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_bridgingclient_bridge_to_cash_app(
                        thisPtr,
                        FfiConverterTypeCreateBridgeRequest.INSTANCE.Lower(request)
                    )
                ),
                (future, callback, continuation) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_poll_rust_buffer(future, callback, continuation),
                (IntPtr future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_complete_rust_buffer(future, ref status),
                future => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_free_rust_buffer(future),
                result => FfiConverterTypeCreateBridgeResponse.INSTANCE.Lift(result),
                FfiConverterTypeSdkError.INSTANCE);
        }

        
        /// <summary>
        /// Same pattern, calling the create_bridge native method.
        /// </summary>
        public async Task<CreateBridgeResponse>CreateBridge(CreateBridgeRequest @request)  {

            return await _UniFFIAsync.UniffiRustCallAsync(
                this.CallWithPointer(thisPtr => 
                    _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_bridgingclient_create_bridge(
                        thisPtr,
                        FfiConverterTypeCreateBridgeRequest.INSTANCE.Lower(request)
                    )
                ),
                (future, callback, continuation) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_poll_rust_buffer(future, callback, continuation),
                (IntPtr future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_complete_rust_buffer(future, ref status),
                future => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_free_rust_buffer(future),
                result => FfiConverterTypeCreateBridgeResponse.INSTANCE.Lift(result),
                FfiConverterTypeSdkError.INSTANCE);
        }

        
        /// <summary>
        /// Same pattern, with the status request and response converters.
        /// </summary>
        public async Task<GetBridgeStatusResponse>GetBridgeStatus(GetBridgeStatusRequest @request)  {

            return await _UniFFIAsync.UniffiRustCallAsync(
                this.CallWithPointer(thisPtr => 
                    _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_bridgingclient_get_bridge_status(
                        thisPtr,
                        FfiConverterTypeGetBridgeStatusRequest.INSTANCE.Lower(request)
                    )
                ),
                (future, callback, continuation) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_poll_rust_buffer(future, callback, continuation),
                (IntPtr future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_complete_rust_buffer(future, ref status),
                future => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_free_rust_buffer(future),
                result => FfiConverterTypeGetBridgeStatusResponse.INSTANCE.Lift(result),
                FfiConverterTypeSdkError.INSTANCE);
        }

        
        /// <summary>
        /// Same pattern, with the route request and response converters.
        /// </summary>
        public async Task<GetBridgeRoutesResponse>GetRoutes(GetBridgeRoutesRequest @request)  {

            return await _UniFFIAsync.UniffiRustCallAsync(
                this.CallWithPointer(thisPtr => 
                    _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_bridgingclient_get_routes(
                        thisPtr,
                        FfiConverterTypeGetBridgeRoutesRequest.INSTANCE.Lower(request)
                    )
                ),
                (future, callback, continuation) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_poll_rust_buffer(future, callback, continuation),
                (IntPtr future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_complete_rust_buffer(future, ref status),
                future => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_free_rust_buffer(future),
                result => FfiConverterTypeGetBridgeRoutesResponse.INSTANCE.Lift(result),
                FfiConverterTypeSdkError.INSTANCE);
        }

        /// <summary>
        /// Called only through FreeRustArcPtr, once the count has reached zero.
        /// </summary>
        private void FreePointerFunc(ref UniffiRustCallStatus status)
        {
            _UniFFILib.uniffi_bralatra_sdk_spark_fn_free_bridgingclient(pointer, ref status);
        }

        /// <summary>
        /// Called for each CallWithPointer, so every native call receives its own reference.
        /// </summary>
        private IntPtr ClonePointerFunc(ref UniffiRustCallStatus status)
        {
            return _UniFFILib.uniffi_bralatra_sdk_spark_fn_clone_bridgingclient(pointer, ref status);
        }

    }

    /// <summary>
    /// Moves a BridgingClient across the boundary as its raw pointer.
    /// </summary>
    class FfiConverterTypeBridgingClient: FfiConverter<BridgingClient, IntPtr> {
        public static FfiConverterTypeBridgingClient INSTANCE = new FfiConverterTypeBridgingClient();

        public override IntPtr Lower(BridgingClient value)
        {
            // Returns a cloned pointer rather than the stored one, so the receiving side gets its
            // own reference and this instance still owns its own.
            return value.CallWithPointer(thisPtr => thisPtr);
        }

        /// <summary>
        /// The new instance takes over the given reference with a count of 1, and that reference is
        /// freed when the instance is destroyed.
        /// </summary>
        public override BridgingClient Lift(IntPtr value)
        {
            return new BridgingClient(value);
        }

        /// <summary>
        /// Reads the pointer as a 64-bit big-endian value, which mirrors Write.
        /// </summary>
        public override BridgingClient Read(BigEndianStream stream)
        {
            return Lift(new IntPtr(stream.ReadLong()));
        }

        /// <summary>
        /// Eight bytes, which matches the long that Write emits on any platform pointer size.
        /// </summary>
        public override int AllocationSize(BridgingClient value)
        {
            return 8;
        }

        public override void Write(BridgingClient value, BigEndianStream stream)
        {
            stream.WriteLong(Lower(value).ToInt64());
        }
    }

    
    /// <summary>
    /// Reference-counted wrapper for a signer that lives in native code. It uses the same counter
    /// scheme as BridgingClient, and its errors are mapped through FfiConverterTypeSignerError.
    /// </summary>
    public class CpfpSignerImpl: CpfpSigner, IDisposable {
        protected IntPtr pointer;
        private int _wasDestroyed;
        private long _callCounter = 1;
        // Constructs an instance from a raw pointer. Only used by Lift.
        // In the vast majority of cases, prefer wrapping the existing constructor
        // with a static factory function (as seen with `record` types).
        public CpfpSignerImpl(IntPtr pointer)
        {
            this.pointer = pointer;
        }

        ~CpfpSignerImpl()
        {
            Destroy();
        }

        protected void FreeRustArcPtr()
        {
            _UniffiHelpers.RustCall(this.FreePointerFunc);
        }

        protected IntPtr CloneRustArcPtr()
        {
            return _UniffiHelpers.RustCall(this.ClonePointerFunc);
        }

        public void Destroy()
        {
            // Only allow a single call to this method.
            if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0)
            {
                // This decrement always matches the initial count of 1 given at creation time.
                if (Interlocked.Decrement(ref _callCounter) == 0)
                {
                    FreeRustArcPtr();
                }
            }
        }

        public void Dispose()
        {
            Destroy();
            GC.SuppressFinalize(this);
        }
        private void IncrementCallCounter()
        {
            // Shamelessly borrowed from https://github.com/dotnet/runtime/blob/main/src/libraries/System.Private.CoreLib/src/System/Runtime/InteropServices/SafeHandle.cs
            long count;
            do
            {
                count = Interlocked.Read(ref _callCounter);
                if (count == 0)
                    throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
                if (count == long.MaxValue)
                    throw new OverflowException($"'{GetType().Name}' call counter would overflow");
            } while (Interlocked.CompareExchange(ref _callCounter, count + 1, count) != count);
        }

        private void DecrementCallCounter()
        {
            if (Interlocked.Decrement(ref _callCounter) == 0)
            {
                FreeRustArcPtr();
            }
        }

        internal void CallWithPointer(Action<IntPtr> action)
        {
            IncrementCallCounter();
            try
            {
                action(CloneRustArcPtr());
            }
            finally
            {
                DecrementCallCounter();
            }
        }

        internal T CallWithPointer<T>(Func<IntPtr, T> func)
        {
            IncrementCallCounter();
            try
            {
                return func(CloneRustArcPtr());
            }
            finally
            {
                DecrementCallCounter();
            }
        }

        
        /// <summary>
        /// Lowers the PSBT bytes into a buffer and lifts the signed buffer back into a byte array.
        /// </summary>
        public async Task<byte[]>SignPsbt(byte[] @psbtBytes)  {

            return await _UniFFIAsync.UniffiRustCallAsync(
                this.CallWithPointer(thisPtr => 
                    _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_cpfpsigner_sign_psbt(
                        thisPtr,
                        FfiConverterByteArray.INSTANCE.Lower(psbtBytes)
                    )
                ),
                (future, callback, continuation) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_poll_rust_buffer(future, callback, continuation),
                (IntPtr future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_complete_rust_buffer(future, ref status),
                future => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_free_rust_buffer(future),
                result => FfiConverterByteArray.INSTANCE.Lift(result),
                FfiConverterTypeSignerError.INSTANCE);
        }

        private void FreePointerFunc(ref UniffiRustCallStatus status)
        {
            _UniFFILib.uniffi_bralatra_sdk_spark_fn_free_cpfpsigner(pointer, ref status);
        }

        private IntPtr ClonePointerFunc(ref UniffiRustCallStatus status)
        {
            return _UniFFILib.uniffi_bralatra_sdk_spark_fn_clone_cpfpsigner(pointer, ref status);
        }

    }


    partial class UniffiCallbackInterfaceCpfpSigner
    {
        /// <summary>
        /// The delegates are kept in static fields so the garbage collector cannot collect them
        /// while native code still holds their function pointers.
        /// </summary>
        static _UniFFILib.UniffiCallbackInterfaceCpfpSignerMethod0 _m0 = new _UniFFILib.UniffiCallbackInterfaceCpfpSignerMethod0(SignPsbt);

        static _UniFFILib.UniffiCallbackInterfaceFree _callback_interface_free = new _UniFFILib.UniffiCallbackInterfaceFree(
            UniffiFree
        );

        /// <summary>
        /// Native code calls this when it drops a handle. Removing the entry lets the C# signer be
        /// collected.
        /// </summary>
        private static void UniffiFree(ulong handle) {
            FfiConverterTypeCpfpSigner.INSTANCE.handleMap.Remove(handle);
        }

        /// <summary>
        /// Carries one native call's lowered argument and completion callback across the await in
        /// InvokeAsync.
        /// </summary>
        private sealed class SignPsbtContext
        {
            public CpfpSigner uniffiObject;
            public RustBuffer psbtBytes;
            /// <summary>
            /// Native function pointer that receives the outcome. uniffiCallbackData is passed back
            /// to it unchanged to identify the call.
            /// </summary>
            public nint uniffiFutureCallback;
            public ulong uniffiCallbackData;
            public CancellationTokenSource cts;

            /// <summary>
            /// Runs the C# signer and reports the outcome to native code through
            /// uniffiFutureCallback. A success carries the lowered bytes, a SignerException becomes
            /// ERROR with the lowered error, and any other exception becomes UNEXPECTED_ERROR with
            /// its message.
            /// </summary>
            internal async Task InvokeAsync()
            {
                _UniFFILib.UniffiForeignFutureStructRustBuffer result = new _UniFFILib.UniffiForeignFutureStructRustBuffer() {
                    
                    // Default values
                    callStatus = new UniffiRustCallStatus()
                };

                try
                {
                    // When cts is cancelled, WaitAsync stops waiting and throws
                    // OperationCanceledException. The general catch below reports that as
                    // UNEXPECTED_ERROR.
                    var returnValue = await uniffiObject.SignPsbt(FfiConverterByteArray.INSTANCE.Lift(psbtBytes)).WaitAsync(cts.Token);
                    result.returnValue = FfiConverterByteArray.INSTANCE.Lower(returnValue);
                    result.callStatus.code = UniffiCallbackResponseStatus.SUCCESS;
                }
                // Catch errors and specified errors defined in UDL
                catch (  SignerException e) {
                    // Serializes the typed signer error so native code can rebuild it.
                    result.callStatus.code = UniffiCallbackResponseStatus.ERROR;
                    result.callStatus.error_buf = FfiConverterTypeSignerError.INSTANCE.Lower(e);
                }    catch (Exception e)
                {
                    // Covers every other exception, cancellation included.
                    result.callStatus.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
                    // Try lifting the exception message to a string
                    try
                    {
                        result.callStatus.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
                    }
                    // If that fails then just return empty (null) bytes in the error_buf
                    catch {}
                }
                // Make sure to complete the future no matter what happens above
                Marshal.GetDelegateForFunctionPointer<_UniFFILib.UniffiForeignFutureCompleteRustBuffer>(uniffiFutureCallback)(uniffiCallbackData, result);
            }
        }

        /// <summary>
        /// Hands native code the address of the vtable. The GCHandle pins the struct and is not
        /// stored, so the pin is never released and the address stays valid.
        /// </summary>
        public static void Register() {
            _UniFFILib.uniffi_bralatra_sdk_spark_fn_init_callback_vtable_cpfpsigner(
                GCHandle.Alloc(new _UniFFILib.UniffiVTableCallbackInterfaceCpfpSigner
                {
                    signPsbt = Marshal.GetFunctionPointerForDelegate(_m0),
                    uniffiFree = Marshal.GetFunctionPointerForDelegate(_callback_interface_free)
                }, GCHandleType.Pinned).AddrOfPinnedObject()
            );
        }
    }

    /// <summary>
    /// Moves a CpfpSigner across the boundary as an 8-byte value. Outgoing C# objects become
    /// handle-map keys, and incoming values are wrapped as native pointers.
    /// </summary>
    class FfiConverterTypeCpfpSigner : FfiConverter<CpfpSigner, IntPtr> {
        public static FfiConverterTypeCpfpSigner INSTANCE = new FfiConverterTypeCpfpSigner();
        /// <summary>
        /// Registers the callback vtable before INSTANCE is first used, so native code can call any
        /// signer this converter lowers.
        /// </summary>
        static FfiConverterTypeCpfpSigner() { UniffiCallbackInterfaceCpfpSigner.Register(); }

        /// <summary>
        /// Keeps lowered signers reachable until native code frees their handle through UniffiFree.
        /// </summary>
        public ConcurrentHandleMap<CpfpSigner> handleMap = new ConcurrentHandleMap<CpfpSigner>();

        /// <summary>
        /// Every call inserts again, so lowering the same signer twice gives two handles, and each
        /// is removed separately.
        /// </summary>
        public override IntPtr Lower(CpfpSigner value) {
            return (IntPtr)handleMap.Insert(value);
        }

        /// <summary>
        /// Treats the value as a native pointer and wraps it without looking in handleMap.
        /// </summary>
        public override CpfpSigner Lift(IntPtr value) {
            return new CpfpSignerImpl(value);
        }

        /// <summary>
        /// Reads the 64-bit value that Write emits and lifts it as a pointer.
        /// </summary>
        public override CpfpSigner Read(BigEndianStream stream) {
            return Lift(new IntPtr(stream.ReadLong()));
        }

        public override int AllocationSize(CpfpSigner value) {
            return 8;
        }

        /// <summary>
        /// Lowering here also inserts into handleMap, so each written signer holds its own entry
        /// until it is freed.
        /// </summary>
        public override void Write(CpfpSigner value, BigEndianStream stream)
        {
            stream.WriteLong(Lower(value).ToInt64());
        }
    }
}
