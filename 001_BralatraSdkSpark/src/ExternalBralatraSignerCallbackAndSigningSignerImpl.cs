/*
 * Bridges a signer between .NET and a Rust library through UniFFI in both directions. A .NET
 * signer is stored in a handle map and passed to Rust as an integer handle. Rust calls it through
 * a table of function pointers that Register builds, and releases it through the free callback,
 * which removes the handle. The converter's static constructor performs that registration before
 * the converter is first used. In the other direction, ExternalSigningSignerImpl wraps a Rust
 * object pointer, guards each call with an atomic call counter, and turns each signing method into
 * a polled Rust future whose buffer result is lifted into a typed value or a SignerError.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Buffers.Binary;
using System.Threading.Tasks;
using System.Threading;

namespace Bralatra.Sdk.Spark;

partial class UniffiCallbackInterfaceExternalBralatraSigner {
    // <summary>
    // The ForeignCallback that is passed to Rust.
    // </summary>
    static _UniFFILib.UniffiCallbackInterfaceExternalBralatraSignerMethod0 _m0 = DerivePublicKey;
    /// <summary>
    /// Each delegate is kept in a static field so it stays reachable for the life of the process. A
    /// function pointer taken from a collected delegate would become invalid while Rust still holds
    /// it.
    /// </summary>
    static _UniFFILib.UniffiCallbackInterfaceExternalBralatraSignerMethod1 _m1 = SignEcdsa;
    static _UniFFILib.UniffiCallbackInterfaceExternalBralatraSignerMethod2 _m2 = SignEcdsaRecoverable;
    static _UniFFILib.UniffiCallbackInterfaceExternalBralatraSignerMethod3 _m3 = EncryptEcies;
    static _UniFFILib.UniffiCallbackInterfaceExternalBralatraSignerMethod4 _m4 = DecryptEcies;
    static _UniFFILib.UniffiCallbackInterfaceExternalBralatraSignerMethod5 _m5 = SignHashSchnorr;
    static _UniFFILib.UniffiCallbackInterfaceExternalBralatraSignerMethod6 _m6 = HmacSha256;
    /// <summary>
    /// Rust calls this when it drops its last use of a lowered signer. Removing the handle lets the
    /// .NET object be collected; any later callback with the same handle would no longer find it.
    /// </summary>
    static _UniFFILib.UniffiCallbackInterfaceFree _callback_interface_free = (handle) => {
        FfiConverterTypeExternalBralatraSigner.INSTANCE.handleMap.Remove(handle);
    };

    // <summary>
    // Initialize our callback method handler.
    // <br/>
    // This must be called before any of the generated Rust code is called.  It must be called exactly
    // once for each callback interface.
    // </summary>
    public static void Register() {
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceExternalBralatraSigner {
            derivePublicKey = Marshal.GetFunctionPointerForDelegate(_m0),
            signEcdsa = Marshal.GetFunctionPointerForDelegate(_m1),
            signEcdsaRecoverable = Marshal.GetFunctionPointerForDelegate(_m2),
            encryptEcies = Marshal.GetFunctionPointerForDelegate(_m3),
            decryptEcies = Marshal.GetFunctionPointerForDelegate(_m4),
            signHashSchnorr = Marshal.GetFunctionPointerForDelegate(_m5),
            hmacSha256 = Marshal.GetFunctionPointerForDelegate(_m6),

            uniffiFree = Marshal.GetFunctionPointerForDelegate(_callback_interface_free)
        };
        // The pinned handle is never freed in this method, so the vtable keeps a fixed address for
        // as long as Rust keeps the pointer.
        GCHandle handle = GCHandle.Alloc(vtable, GCHandleType.Pinned);
        _UniFFILib.uniffi_bralatra_sdk_spark_fn_init_callback_vtable_externalbreezsigner(handle.AddrOfPinnedObject());
    }

}

class FfiConverterTypeExternalBralatraSigner : FfiConverter<ExternalBralatraSigner, IntPtr> {
    public static FfiConverterTypeExternalBralatraSigner INSTANCE = new FfiConverterTypeExternalBralatraSigner();
    /// <summary>
    /// Field initializers run before this body, so INSTANCE exists first; then the vtable is
    /// registered once, before any signer can be lowered and called back from Rust.
    /// </summary>
    static FfiConverterTypeExternalBralatraSigner() { UniffiCallbackInterfaceExternalBralatraSigner.Register(); }


    // Registry for ExternalBralatraSigner objects.
    // This is necessary because we can only pass a single pointer value via the FfiConverter interface.
    public ConcurrentHandleMap<ExternalBralatraSigner> handleMap = new ConcurrentHandleMap<ExternalBralatraSigner>();

    /// <summary>
    /// Rust receives a handle-map key rather than a managed address; the callbacks and the free
    /// callback use that key to find or drop the object.
    /// </summary>
    public override IntPtr Lower(ExternalBralatraSigner value) {
        return (IntPtr)handleMap.Insert(value);
    }

    /// <summary>
    /// Returns a new wrapper around the given pointer on every call.
    /// </summary>
    public override ExternalBralatraSigner Lift(IntPtr value) {
        return new ExternalBralatraSignerImpl(value);
    }

    /// <summary>
    /// The 64-bit value that Write stores is read back and treated as the pointer.
    /// </summary>
    public override ExternalBralatraSigner Read(BigEndianStream stream) {
        return Lift(new IntPtr(stream.ReadLong()));
    }

    /// <summary>
    /// Matches the single long that Write emits.
    /// </summary>
    public override int AllocationSize(ExternalBralatraSigner value) {
        return 8;
    }

    public override void Write(ExternalBralatraSigner value, BigEndianStream stream) {
        stream.WriteLong(Lower(value).ToInt64());
    }
}


public class ExternalSigningSignerImpl : ExternalSigningSigner, IDisposable {
    protected IntPtr pointer;
    private int _wasDestroyed = 0;
    /// <summary>
    /// Starts at 1 for the wrapper's own reference. Each in-flight call adds 1, and whoever takes
    /// it to 0 frees the Rust object.
    /// </summary>
    private long _callCounter = 1;

    public ExternalSigningSignerImpl(IntPtr pointer) {
        this.pointer = pointer;
    }

    ~ExternalSigningSignerImpl() {
        Destroy();
    }

    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            _UniFFILib.uniffi_bralatra_sdk_spark_fn_free_externalsigningsigner(pointer, ref status);
        });
    }

    protected IntPtr CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus status) => {
            return _UniFFILib.uniffi_bralatra_sdk_spark_fn_clone_externalsigningsigner(pointer, ref status);
        });
    }

    
    public void Destroy()
    {
        // Only the first Destroy gets past the exchange, so the wrapper's own reference is dropped
        // once even if Dispose and the finalizer both run. For example, with no call running the
        // count goes from 1 to 0 and frees at once; during a call it goes from 2 to 1, and the
        // call's finally block frees.
        if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
            if (Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }
    }

    public void Dispose()
    {
        Destroy();
        // Destroy has already run, so the finalizer would only repeat a no-op.
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// A compare-and-swap loop, so the count is never raised from 0. Otherwise a call could start
    /// after the Rust object was freed. The loop retries if another thread changed the count
    /// between the read and the exchange.
    /// </summary>
    private void IncrementCallCounter() {
        long currentCount;
        do {
            currentCount = Interlocked.Read(ref _callCounter);
            if (currentCount == 0) {
                throw new System.ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            if (currentCount == long.MaxValue) {
                throw new System.OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        } while (Interlocked.CompareExchange(ref _callCounter, currentCount + 1, currentCount) != currentCount);
    }

    private void DecrementCallCounter() {
        if (Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    /// <summary>
    /// Run a method that needs a Rust pointer.
    /// <br/>
    /// This does the dance to ensure that the Rust Arc<> is kept alive for the duration of the method call
    /// </summary>
    internal void CallWithPointer(Action<IntPtr> action)
    {
        // The count is raised before cloning, so the Rust object cannot be freed between the clone
        // and the action. The finally block releases it even when the action throws.
        this.IncrementCallCounter();
        try {
            action(this.CloneRustArcPtr());
            return;
        }
        finally {
            this.DecrementCallCounter();
        }
    }

    /// <summary>
    /// Run a method that needs a Rust pointer.
    /// <br/>
    /// This does the dance to ensure that the Rust Arc<> is kept alive for the duration of the
    /// method call
    /// </summary>
    internal T CallWithPointer<T>(Func<IntPtr, T> func)
    {
        this.IncrementCallCounter();
        try {
            // The clone gives the Rust function its own reference to consume, separate from the
            // one this wrapper owns.
            return func(this.CloneRustArcPtr());
        }
        finally {
            this.DecrementCallCounter();
        }
    }

    
    public async Task<PublicKeyBytes> DerivePublicKey(string path) {
        // CallWithPointer returns as soon as Rust hands back the future handle, so the call
        // counter covers only starting the call. UniffiRustCallAsync then polls, completes and
        // frees the future, lifts the returned buffer, and maps a failure through the SignerError
        // converter.
        return await _UniFFIAsync.UniffiRustCallAsync(
            CallWithPointer(thisPtr => {
                return _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_externalsigningsigner_derive_public_key(
                    thisPtr,
                    FfiConverterString.INSTANCE.Lower(path));
            }),
            (future, callback, continuation) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_poll_rust_buffer(future, callback, continuation),
            _UniFFILib.ffi_bralatra_sdk_spark_rust_future_complete_rust_buffer,
            _UniFFILib.ffi_bralatra_sdk_spark_rust_future_free_rust_buffer,
            FfiConverterTypePublicKeyBytes.INSTANCE.Lift,
            FfiConverterTypeSignerError.INSTANCE
        );
    }
    
    /// <summary>
    /// Same pattern as DerivePublicKey. The message and path are lowered before the Rust call and
    /// the result is lifted as ECDSA signature bytes.
    /// </summary>
    public async Task<EcdsaSignatureBytes> SignEcdsa(MessageBytes message, string path) {
        return await _UniFFIAsync.UniffiRustCallAsync(
            CallWithPointer(thisPtr => {
                return _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_externalsigningsigner_sign_ecdsa(
                    thisPtr,
                    FfiConverterTypeMessageBytes.INSTANCE.Lower(message), FfiConverterString.INSTANCE.Lower(path));
            }),
            (future, callback, continuation) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_poll_rust_buffer(future, callback, continuation),
            _UniFFILib.ffi_bralatra_sdk_spark_rust_future_complete_rust_buffer,
            _UniFFILib.ffi_bralatra_sdk_spark_rust_future_free_rust_buffer,
            FfiConverterTypeEcdsaSignatureBytes.INSTANCE.Lift,
            FfiConverterTypeSignerError.INSTANCE
        );
    }
    
    /// <summary>
    /// Differs from SignEcdsa only in the Rust function called and the recoverable-signature
    /// converter used on the result.
    /// </summary>
    public async Task<RecoverableEcdsaSignatureBytes> SignEcdsaRecoverable(MessageBytes message, string path) {
        return await _UniFFIAsync.UniffiRustCallAsync(
            CallWithPointer(thisPtr => {
                return _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_externalsigningsigner_sign_ecdsa_recoverable(
                    thisPtr,
                    FfiConverterTypeMessageBytes.INSTANCE.Lower(message), FfiConverterString.INSTANCE.Lower(path));
            }),
            (future, callback, continuation) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_poll_rust_buffer(future, callback, continuation),
            _UniFFILib.ffi_bralatra_sdk_spark_rust_future_complete_rust_buffer,
            _UniFFILib.ffi_bralatra_sdk_spark_rust_future_free_rust_buffer,
            FfiConverterTypeRecoverableEcdsaSignatureBytes.INSTANCE.Lift,
            FfiConverterTypeSignerError.INSTANCE
        );
    }
    
    /// <summary>
    /// The hash is lowered as a raw byte array; this method does not check its length before the
    /// Rust call.
    /// </summary>
    public async Task<SchnorrSignatureBytes> SignHashSchnorr(byte[] hash, string path) {
        return await _UniFFIAsync.UniffiRustCallAsync(
            CallWithPointer(thisPtr => {
                return _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_externalsigningsigner_sign_hash_schnorr(
                    thisPtr,
                    FfiConverterByteArray.INSTANCE.Lower(hash), FfiConverterString.INSTANCE.Lower(path));
            }),
            (future, callback, continuation) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_poll_rust_buffer(future, callback, continuation),
            _UniFFILib.ffi_bralatra_sdk_spark_rust_future_complete_rust_buffer,
            _UniFFILib.ffi_bralatra_sdk_spark_rust_future_free_rust_buffer,
            FfiConverterTypeSchnorrSignatureBytes.INSTANCE.Lift,
            FfiConverterTypeSignerError.INSTANCE
        );
    }
    
}
