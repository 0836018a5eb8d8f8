/*
 * Wraps a native signer handle so C# code can derive public keys, make ECDSA, recoverable ECDSA
 * and Schnorr signatures, run ECIES encryption and decryption, and compute HMAC-SHA256, each with
 * a path string. Every operation goes through CallWithPointer, which raises a shared call counter,
 * passes a clone of the handle to a native method that returns a future, and lowers the counter
 * again. _UniFFIAsync.UniffiRustCallAsync then drives that future with poll, complete and free
 * callbacks. It either lifts the result buffer into the return type or raises a SignerException.
 * Destroy, Dispose and the finalizer drop the owner's count, and the handle is freed only when the
 * count reaches zero.
 */
using System;
using System.Runtime.CompilerServices;



namespace Bralatra.Sdk.Spark {
/// <summary>
/// Implements ExternalBralatraSigner by forwarding each method to the native object behind pointer;
/// Dispose releases it right away, otherwise the finalizer does.
/// </summary>
public class ExternalBralatraSignerImpl: ExternalBralatraSigner, System.IDisposable {
    /// <summary>
    /// Never cleared after construction, so whether the handle is still usable is decided by
    /// _callCounter, not by this value.
    /// </summary>
    protected IntPtr pointer;
    /// <summary>
    /// Moved from 0 to 1 only by the first Destroy, so repeated Destroy, Dispose or finalizer runs
    /// drop the owner's count at most once.
    /// </summary>
    private int _wasDestroyed = 0;
    /// <summary>
    /// Starts at 1 for the owner's own reference, and each call in flight adds 1; at 0 the handle
    /// is freed and later calls throw ObjectDisposedException.
    /// </summary>
    private long _callCounter = 1;
    public ExternalBralatraSignerImpl(IntPtr pointer) {
        this.pointer = pointer;
    }

    ~ExternalBralatraSignerImpl() {
        Destroy();
    }

    /// <summary>
    /// Reached only where _callCounter drops to zero, and IncrementCallCounter refuses to leave
    /// zero, so the handle is freed once.
    /// </summary>
    protected void FreeRustArcPtr() {
        _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_bralatra_sdk_spark_fn_free_externalbreezsigner(pointer, ref _status)
        );
    }

    /// <summary>
    /// CallWithPointer passes this clone to each native method, never pointer itself.
    /// </summary>
    protected IntPtr CloneRustArcPtr() {
        return _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
        _UniFFILib.uniffi_bralatra_sdk_spark_fn_clone_externalbreezsigner(pointer, ref _status)
        );
    }

    public void Destroy() {
        if (System.Threading.Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0) {
            // Example: count 1, a call in flight makes it 2, Destroy during that call makes it 1
            // and frees nothing, then the call's finally makes it 0 and frees the handle.
            if (System.Threading.Interlocked.Decrement(ref _callCounter) == 0L) {
                FreeRustArcPtr();
            }
        }
    }

    public void Dispose() {
        Destroy();
        // The handle is released now or when in-flight calls end, so the finalizer has nothing
        // left to do.
        GC.SuppressFinalize(this);
    }

    private void IncrementCallCounter() {
        // Increment the call counter, to keep the object alive.
        // This needs a compare-and-set retry loop in case of concurrent updates.
        long oldCount;
        do {
            oldCount = System.Threading.Interlocked.Read(ref _callCounter);
            // Zero means Destroy has run and no calls remain, so the handle is already freed.
            if (oldCount == 0L) {
                throw new System.ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
            }
            // Stops the +1 below from wrapping to a negative count.
            if (oldCount == long.MaxValue) {
                throw new System.OverflowException($"'{GetType().Name}' call counter would overflow");
            }
        } while (System.Threading.Interlocked.CompareExchange(ref _callCounter, oldCount + 1L, oldCount) != oldCount);
    }

    /// <summary>
    /// Pairs with IncrementCallCounter; if Destroy ran during this call, this decrement is the one
    /// that frees the handle.
    /// </summary>
    private void DecrementCallCounter() {
        if (System.Threading.Interlocked.Decrement(ref _callCounter) == 0) {
            FreeRustArcPtr();
        }
    }

    /// <summary>
    /// Holds the counter while action runs, so a Destroy on another thread cannot free the handle
    /// mid-call.
    /// </summary>
    internal void CallWithPointer(System.Action<IntPtr> action) {
        IncrementCallCounter();
        try {
            action(CloneRustArcPtr());
        } finally {
            // Runs even when the action throws, so a failed call never leaves the count raised and
            // the handle kept alive.
            DecrementCallCounter();
        }
    }

    /// <summary>
    /// Returns func's result; the async methods below use it to get the native future handle.
    /// </summary>
    internal T CallWithPointer<T>(System.Func<IntPtr, T> func) {
        IncrementCallCounter();
        try {
            return func(CloneRustArcPtr());
        } finally {
            DecrementCallCounter();
        }
    }

    /// <summary>
    /// The counter is held only while the native call that creates the future runs, and polling,
    /// completing and freeing that future happen after it is released. The result buffer is lifted
    /// to PublicKeyBytes, and errors pass through FfiConverterTypeSignerError as SignerException.
    /// </summary>
    public async System.Threading.Tasks.Task<PublicKeyBytes> DerivePublicKey(string path) {
        return await _UniFFIAsync.UniffiRustCallAsync<PublicKeyBytes, RustBuffer, SignerException>(
            // future
            CallWithPointer(thisPtr =>
                _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_externalbreezsigner_derive_public_key(
                    thisPtr,
                    FfiConverterString.INSTANCE.Lower(path))),
            // poll
            (IntPtr future, IntPtr continuation, IntPtr data) =>
                _UniFFILib.ffi_bralatra_sdk_spark_rust_future_poll_rust_buffer(future, continuation, data),
            // complete
            (IntPtr future, ref UniffiRustCallStatus status) =>
                _UniFFILib.ffi_bralatra_sdk_spark_rust_future_complete_rust_buffer(future, ref status),
            // free
            (IntPtr future) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_free_rust_buffer(future),
            // lift
            (result) => FfiConverterTypePublicKeyBytes.INSTANCE.Lift(result),
            FfiConverterTypeSignerError.INSTANCE);
    }

    /// <summary>
    /// Same flow as DerivePublicKey, with message and path lowered and the result lifted to
    /// EcdsaSignatureBytes.
    /// </summary>
    public async System.Threading.Tasks.Task<EcdsaSignatureBytes> SignEcdsa(MessageBytes message, string path) {
        return await _UniFFIAsync.UniffiRustCallAsync<EcdsaSignatureBytes, RustBuffer, SignerException>(
            // future
            CallWithPointer(thisPtr =>
                _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_externalbreezsigner_sign_ecdsa(
                    thisPtr,
                    FfiConverterTypeMessageBytes.INSTANCE.Lower(message),
                    FfiConverterString.INSTANCE.Lower(path))),
            // poll
            (IntPtr future, IntPtr continuation, IntPtr data) =>
                _UniFFILib.ffi_bralatra_sdk_spark_rust_future_poll_rust_buffer(future, continuation, data),
            // complete
            (IntPtr future, ref UniffiRustCallStatus status) =>
                _UniFFILib.ffi_bralatra_sdk_spark_rust_future_complete_rust_buffer(future, ref status),
            // free
            (IntPtr future) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_free_rust_buffer(future),
            // lift
            (result) => FfiConverterTypeEcdsaSignatureBytes.INSTANCE.Lift(result),
            FfiConverterTypeSignerError.INSTANCE);
    }

    /// <summary>
    /// Differs from SignEcdsa only in the native method and in lifting to
    /// RecoverableEcdsaSignatureBytes.
    /// </summary>
    public async System.Threading.Tasks.Task<RecoverableEcdsaSignatureBytes> SignEcdsaRecoverable(MessageBytes message, string path) {
        return await _UniFFIAsync.UniffiRustCallAsync<RecoverableEcdsaSignatureBytes, RustBuffer, SignerException>(
            // future
            CallWithPointer(thisPtr =>
                _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_externalbreezsigner_sign_ecdsa_recoverable(
                    thisPtr,
                    FfiConverterTypeMessageBytes.INSTANCE.Lower(message),
                    FfiConverterString.INSTANCE.Lower(path))),
            // poll
            (IntPtr future, IntPtr continuation, IntPtr data) =>
                _UniFFILib.ffi_bralatra_sdk_spark_rust_future_poll_rust_buffer(future, continuation, data),
            // complete
            (IntPtr future, ref UniffiRustCallStatus status) =>
                _UniFFILib.ffi_bralatra_sdk_spark_rust_future_complete_rust_buffer(future, ref status),
            // free
            (IntPtr future) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_free_rust_buffer(future),
            // lift
            (result) => FfiConverterTypeRecoverableEcdsaSignatureBytes.INSTANCE.Lift(result),
            FfiConverterTypeSignerError.INSTANCE);
    }

    /// <summary>
    /// Both the input bytes and the result buffer go through FfiConverterByteArray, so no typed
    /// wrapper is involved.
    /// </summary>
    public async System.Threading.Tasks.Task<byte[]> EncryptEcies(byte[] message, string path) {
        return await _UniFFIAsync.UniffiRustCallAsync<byte[], RustBuffer, SignerException>(
            // future
            CallWithPointer(thisPtr =>
                _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_externalbreezsigner_encrypt_ecies(
                    thisPtr,
                    FfiConverterByteArray.INSTANCE.Lower(message),
                    FfiConverterString.INSTANCE.Lower(path))),
            // poll
            (IntPtr future, IntPtr continuation, IntPtr data) =>
                _UniFFILib.ffi_bralatra_sdk_spark_rust_future_poll_rust_buffer(future, continuation, data),
            // complete
            (IntPtr future, ref UniffiRustCallStatus status) =>
                _UniFFILib.ffi_bralatra_sdk_spark_rust_future_complete_rust_buffer(future, ref status),
            // free
            (IntPtr future) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_free_rust_buffer(future),
            // lift
            (result) => FfiConverterByteArray.INSTANCE.Lift(result),
            FfiConverterTypeSignerError.INSTANCE);
    }

    /// <summary>
    /// Mirrors EncryptEcies but calls the native decrypt method and returns the result as plain
    /// bytes.
    /// </summary>
    public async System.Threading.Tasks.Task<byte[]> DecryptEcies(byte[] message, string path) {
        return await _UniFFIAsync.UniffiRustCallAsync<byte[], RustBuffer, SignerException>(
            // future
            CallWithPointer(thisPtr =>
                _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_externalbreezsigner_decrypt_ecies(
                    thisPtr,
                    FfiConverterByteArray.INSTANCE.Lower(message),
                    FfiConverterString.INSTANCE.Lower(path))),
            // poll
            (IntPtr future, IntPtr continuation, IntPtr data) =>
                _UniFFILib.ffi_bralatra_sdk_spark_rust_future_poll_rust_buffer(future, continuation, data),
            // complete
            (IntPtr future, ref UniffiRustCallStatus status) =>
                _UniFFILib.ffi_bralatra_sdk_spark_rust_future_complete_rust_buffer(future, ref status),
            // free
            (IntPtr future) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_free_rust_buffer(future),
            // lift
            (result) => FfiConverterByteArray.INSTANCE.Lift(result),
            FfiConverterTypeSignerError.INSTANCE);
    }

    /// <summary>
    /// Takes hash as raw bytes, not MessageBytes, and lifts the result to SchnorrSignatureBytes.
    /// </summary>
    public async System.Threading.Tasks.Task<SchnorrSignatureBytes> SignHashSchnorr(byte[] hash, string path) {
        return await _UniFFIAsync.UniffiRustCallAsync<SchnorrSignatureBytes, RustBuffer, SignerException>(
            // future
            CallWithPointer(thisPtr =>
                _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_externalbreezsigner_sign_hash_schnorr(
                    thisPtr,
                    FfiConverterByteArray.INSTANCE.Lower(hash),
                    FfiConverterString.INSTANCE.Lower(path))),
            // poll
            (IntPtr future, IntPtr continuation, IntPtr data) =>
                _UniFFILib.ffi_bralatra_sdk_spark_rust_future_poll_rust_buffer(future, continuation, data),
            // complete
            (IntPtr future, ref UniffiRustCallStatus status) =>
                _UniFFILib.ffi_bralatra_sdk_spark_rust_future_complete_rust_buffer(future, ref status),
            // free
            (IntPtr future) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_free_rust_buffer(future),
            // lift
            (result) => FfiConverterTypeSchnorrSignatureBytes.INSTANCE.Lift(result),
            FfiConverterTypeSignerError.INSTANCE);
    }

    /// <summary>
    /// Uses the same buffer poll, complete and free callbacks as every other method here; only the
    /// native method and the lift to HashedMessageBytes differ.
    /// </summary>
    public async System.Threading.Tasks.Task<HashedMessageBytes> HmacSha256(byte[] message, string path) {
        return await _UniFFIAsync.UniffiRustCallAsync<HashedMessageBytes, RustBuffer, SignerException>(
            // future
            CallWithPointer(thisPtr =>
                _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_externalbreezsigner_hmac_sha256(
                    thisPtr,
                    FfiConverterByteArray.INSTANCE.Lower(message),
                    FfiConverterString.INSTANCE.Lower(path))),
            // poll
            (IntPtr future, IntPtr continuation, IntPtr data) =>
                _UniFFILib.ffi_bralatra_sdk_spark_rust_future_poll_rust_buffer(future, continuation, data),
            // complete
            (IntPtr future, ref UniffiRustCallStatus status) =>
                _UniFFILib.ffi_bralatra_sdk_spark_rust_future_complete_rust_buffer(future, ref status),
            // free
            (IntPtr future) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_free_rust_buffer(future),
            // lift
            (result) => FfiConverterTypeHashedMessageBytes.INSTANCE.Lift(result),
            FfiConverterTypeSignerError.INSTANCE);
    }

} 



}
