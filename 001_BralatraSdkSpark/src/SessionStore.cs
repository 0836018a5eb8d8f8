/*
 * Lets a session store keyed by a service identity key be used across the native boundary in both
 * directions. SessionStoreImpl wraps a native object pointer and runs GetSession and SetSession as
 * native async futures, converting arguments, results and SessionStoreError values through the FFI
 * converters. UniffiCallbackInterfaceSessionStore gives native code a vtable of delegates, so it
 * can call a managed SessionStore that is kept in the converter's handle map.
 * FfiConverterTypeSessionStore joins the two directions: Lower stores managed objects as handles,
 * Lift wraps native pointers, and its static constructor registers the vtable before the converter
 * is first used.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using System.Collections.Generic;
using Uniffi;
using Uniffi.FfiConverters;
#pragma warning disable 8019, 8625, 8603, 8600
using uniffi.@bralatra_sdk_common;
namespace Bralatra.Sdk.Spark {
/// <summary>
/// Both methods are asynchronous; failures reach callers as SessionStoreException, converted by
/// FfiConverterTypeSessionStoreError.
/// </summary>
public interface SessionStore {
    Task<Session> GetSession(String @serviceIdentityKey);
    Task SetSession(String @serviceIdentityKey, Session @session);
}


    /// <summary>
    /// Owns one reference to a native object, and that reference is released when the call counter
    /// reaches zero.
    /// </summary>
    public class SessionStoreImpl : IDisposable, SessionStore
    {
        protected IntPtr pointer;
        /// <summary>
        /// Set to 1 by the first Destroy, so later Destroy calls, including the one from the
        /// finalizer, do nothing.
        /// </summary>
        private int _wasDestroyed;
        /// <summary>
        /// Counts the object's own reference plus each call that is still running.
        /// </summary>
        private long _callCounter;

        public SessionStoreImpl(IntPtr pointer)
        {
            this.pointer = pointer;
            // This starting 1 stands for the object's own reference, and Destroy gives it up.
            this._callCounter = 1;
        }

        ~SessionStoreImpl()
        {
            Destroy();
        }

        protected void FreeRustArcPtr()
        {
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) => _UniFFILib.uniffi_bralatra_sdk_spark_fn_free_sessionstore(pointer, ref _status));
        }

        protected IntPtr CloneRustArcPtr()
        {
            return _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) => _UniFFILib.uniffi_bralatra_sdk_spark_fn_clone_sessionstore(pointer, ref _status));
        }

        public void Destroy()
        {
            // For example, the counter is 1, a call raises it to 2 and Destroy lowers it to 1;
            // when the call ends the counter drops to 0 and that decrement frees the pointer.
            if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
                if (Interlocked.Decrement(ref _callCounter) == 0) {
                    FreeRustArcPtr();
                }
            }
        }

        public void Dispose()
        {
            Destroy();

            // Destroy has already run, so the finalizer is not needed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Must run before any use of the pointer, so the pointer can't be freed while a call is
        /// using it.
        /// </summary>
        private void IncrementCallCounter() {
            // Check if the current counter isn't 0 and only increment it by 1 in that case.
            // Solution from https://stackoverflow.com/a/73537315/17669995
            long initialValue;
            do
            {
                initialValue = Interlocked.Read(ref _callCounter);
                // A count of zero means the pointer was already freed, so the call is refused.
                if (initialValue == 0) {
                    throw new ObjectDisposedException(string.Format("'{0}' object has already been destroyed", GetType().Name));
                } else if (initialValue == Int64.MaxValue) {
                    throw new OverflowException(string.Format("'{0}' call counter would overflow", GetType().Name));
                }
            } while (Interlocked.CompareExchange(ref _callCounter, initialValue + 1, initialValue) != initialValue);
        }

        private void DecrementCallCounter() {
            if (Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }

        /// <summary>
        /// The counter stays raised for as long as action runs, and the finally lowers it again
        /// even if action throws.
        /// </summary>
        internal void CallWithPointer(Action<IntPtr> action)
        {
            IncrementCallCounter();
            try {
                // The action is given a cloned reference from CloneRustArcPtr, not the stored
                // pointer.
                action(this.CloneRustArcPtr());
            } finally {
                DecrementCallCounter();
            }
        }

        internal T CallWithPointer<T>(Func<IntPtr, T> func)
        {
            IncrementCallCounter();
            try {
                return func(this.CloneRustArcPtr());
            } finally {
                DecrementCallCounter();
            }
        }
        /// <summary>
        /// CallWithPointer only starts the future, and the counter is lowered again before the
        /// await. UniffiRustCallAsync then polls, completes and frees the future, and lifts the
        /// returned buffer into a Session.
        /// </summary>
        public async Task<Session> GetSession(String @serviceIdentityKey)
        {
            return await _UniFFIAsync.UniffiRustCallAsync<Session, RustBuffer, SessionStoreException>(
                CallWithPointer(thisPtr => {
                    return _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_sessionstore_get_session(thisPtr,
                            FfiConverterString.INSTANCE.Lower(@serviceIdentityKey));
                }),
                (IntPtr future, IntPtr continuation, IntPtr data) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_poll_rust_buffer(future, continuation, data),

                (IntPtr future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_complete_rust_buffer(future, ref status),
                (IntPtr future) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_free_rust_buffer(future),
                (RustBuffer result) => FfiConverterTypeSession.INSTANCE.Lift(result),
                FfiConverterTypeSessionStoreError.INSTANCE
            );
        }

        /// <summary>
        /// Works like GetSession, but the future uses the void poll, complete and free functions,
        /// so there is no result to lift.
        /// </summary>
        public async Task SetSession(String @serviceIdentityKey, Session @session)
        {
            await _UniFFIAsync.UniffiRustCallAsync<SessionStoreException>(
                CallWithPointer(thisPtr => {
                    return _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_sessionstore_set_session(thisPtr,
                            FfiConverterString.INSTANCE.Lower(@serviceIdentityKey),
                            FfiConverterTypeSession.INSTANCE.Lower(@session));
                }),
                (IntPtr future, IntPtr continuation, IntPtr data) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_poll_void(future, continuation, data),

                (IntPtr future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_complete_void(future, ref status),
                (IntPtr future) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_free_void(future),
                FfiConverterTypeSessionStoreError.INSTANCE
            );
        }

    }

    partial class UniffiCallbackInterfaceSessionStore
    {
        // This is necessary to keep the delegates alive
        // until the callback interface is unregistered in Rust.
        static _UniFFILib.UniffiCallbackInterfaceSessionStoreMethod0 _m0 = new _UniFFILib.UniffiCallbackInterfaceSessionStoreMethod0(GetSession);
        /// <summary>
        /// The static fields keep these delegates from being garbage collected while native code
        /// holds their function pointers.
        /// </summary>
        static _UniFFILib.UniffiCallbackInterfaceSessionStoreMethod1 _m1 = new _UniFFILib.UniffiCallbackInterfaceSessionStoreMethod1(SetSession);

        static _UniFFILib.UniffiCallbackInterfaceFree _callback_interface_free = new _UniFFILib.UniffiCallbackInterfaceFree(UniffiFree);
        /// <summary>
        /// Native code calls this when it drops a handle, and removing the entry lets the managed
        /// object be collected.
        /// </summary>
        private static void UniffiFree(ulong handle)
        {
            FfiConverterTypeSessionStore.INSTANCE.handleMap.Remove(handle);
        }
        public static void Register() {
            _UniFFILib.UniffiVTableCallbackInterfaceSessionStore vtable = new _UniFFILib.UniffiVTableCallbackInterfaceSessionStore {
                getSession = Marshal.GetFunctionPointerForDelegate(_m0),
                setSession = Marshal.GetFunctionPointerForDelegate(_m1),
                uniffiFree = Marshal.GetFunctionPointerForDelegate(_callback_interface_free)
            };
            // The vtable is pinned so its address stays fixed after it is passed to native code,
            // and this handle is never freed.
            var vtableHandle = GCHandle.Alloc(vtable, GCHandleType.Pinned);
            _UniFFILib.uniffi_bralatra_sdk_spark_fn_init_callback_vtable_sessionstore(vtableHandle.AddrOfPinnedObject());
        }
    }
}

namespace Bralatra.Sdk.Spark {
    class FfiConverterTypeSessionStore: FfiConverter<SessionStore, IntPtr> {
        public static FfiConverterTypeSessionStore INSTANCE = new FfiConverterTypeSessionStore();
        /// <summary>
        /// Reading INSTANCE runs this static constructor first, so the vtable is registered before
        /// any object is lowered.
        /// </summary>
        static FfiConverterTypeSessionStore() { UniffiCallbackInterfaceSessionStore.Register(); }

        /// <summary>
        /// Holds managed objects that were handed to native code, each one under the handle passed
        /// in its place.
        /// </summary>
        public ConcurrentHandleMap<SessionStore> handleMap = new ConcurrentHandleMap<SessionStore>();

        public override IntPtr Lower(SessionStore value)
        {
            // Each call adds a new entry, even for an object that is already in the map, and the
            // entry stays until UniffiFree removes it.
            return (IntPtr)handleMap.Insert(value);
        }

        public override SessionStore Lift(IntPtr value)
        {
            // Each Lift makes a new wrapper that owns the reference for the pointer it is given.
            return new SessionStoreImpl(value);
        }

        public override SessionStore Read(BigEndianStream stream)
        {
            return Lift(new IntPtr(stream.ReadLong()));
        }

        public override int AllocationSize(SessionStore value)
        {
            // Eight bytes, which is the size WriteLong uses for the 64-bit handle.
            return 8;
        }

        public override void Write(SessionStore value, BigEndianStream stream)
        {
            stream.WriteLong(Lower(value).ToInt64());
        }
    }

}
#pragma warning restore 8019, 8625, 8603, 8600
