/*
 * Exposes a C# ExternalSigningSigner implementation to the native Rust library as a callback
 * interface. The converter turns each signer object into an integer handle stored in a concurrent
 * handle map. Its static constructor registers a vtable of function pointers with the native side
 * before the converter is first used. Native code calls through those pointers, and each call's
 * context object awaits the matching signer method under a cancellation token. The context then
 * reports the result, a typed SignerException, or any other failure to the native completion
 * function. When the native side releases a handle, the free slot removes the object from the map.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
namespace Bralatra.Sdk.Spark;

// The ffiConverter which transforms the Callbacks in to Handles to pass to Rust.
internal class FfiConverterTypeExternalSigningSigner: FfiConverter<ExternalSigningSigner, nint> {
    /// <summary>
    /// Owns the signer objects handed to native code; an entry stays here until the native side
    /// calls the uniffiFree slot, which keeps the object reachable while only native code refers to
    /// it.
    /// </summary>
    public ConcurrentHandleMap<ExternalSigningSigner> handleMap = new ConcurrentHandleMap<ExternalSigningSigner>();

    public static FfiConverterTypeExternalSigningSigner INSTANCE = new FfiConverterTypeExternalSigningSigner();
    /// <summary>
    /// Runs before INSTANCE or handleMap is first touched, so the vtable is registered before any
    /// signer can be lowered into a handle.
    /// </summary>
    static FfiConverterTypeExternalSigningSigner() { UniffiCallbackInterfaceExternalSigningSigner.Register(); }

    /// <summary>
    /// Every call inserts a new map entry, so lowering the same signer twice yields two handles
    /// that must each be freed by the native side.
    /// </summary>
    public override nint Lower(ExternalSigningSigner value) {
        return (nint)handleMap.Insert(value);
    }

    /// <summary>
    /// Wraps the raw value in ExternalSigningSignerImpl instead of looking it up in handleMap; Lift
    /// and Lower therefore do not round-trip to the same object.
    /// </summary>
    public override ExternalSigningSigner Lift(nint value) {
        return new ExternalSigningSignerImpl(value);
    }

    /// <summary>
    /// Reads the 64-bit value that Write emits and lifts it, so Read and Write are not inverses at
    /// the object level.
    /// </summary>
    public override ExternalSigningSigner Read(BigEndianStream stream) {
        return Lift(new IntPtr(stream.ReadLong()));
    }

    /// <summary>
    /// Fixed at 8 bytes because Write always emits one 64-bit value via WriteLong.
    /// </summary>
    public override int AllocationSize(ExternalSigningSigner value) {
        return 8;
    }

    public override void Write(ExternalSigningSigner value, BigEndianStream stream) {
        // Writing has the side effect of inserting into handleMap through Lower.
        stream.WriteLong(Lower(value).ToInt64());
    }
}

#pragma warning disable 8625
internal partial class UniffiCallbackInterfaceExternalSigningSigner {

    // Registers the foreign callback with the Rust side.
    public static void Register() {
        // Each slot holds a function pointer for one of the static delegates below; uniffiFree
        // lets the native side release handles.
        var vtable = new _UniFFILib.UniffiVTableCallbackInterfaceExternalSigningSigner {
            derivePublicKey = Marshal.GetFunctionPointerForDelegate(_m0),
            signEcdsa = Marshal.GetFunctionPointerForDelegate(_m1),
            signEcdsaRecoverable = Marshal.GetFunctionPointerForDelegate(_m2),
            signHashSchnorr = Marshal.GetFunctionPointerForDelegate(_m3),
            uniffiFree = Marshal.GetFunctionPointerForDelegate(_callback_interface_free)
        };
        // Pinning gives the vtable a fixed address that the GC will not move; the handle is never
        // freed here, so the registered address stays valid for the life of the process.
        var vtableHandle = GCHandle.Alloc(vtable, GCHandleType.Pinned);
        // Hands the pinned address to the native library, which calls through these slots from
        // then on.
        _UniFFILib.uniffi_bralatra_sdk_spark_fn_init_callback_vtable_externalsigningsigner(vtableHandle.AddrOfPinnedObject());
    }

    // Method implementations for foreign callback.

    private static _UniFFILib.UniffiCallbackInterfaceExternalSigningSignerMethod0 _m0 = new _UniFFILib.UniffiCallbackInterfaceExternalSigningSignerMethod0(DerivePublicKey);
    /// <summary>
    /// The delegates are held in static fields so the GC cannot collect them while native code
    /// still holds the function pointers made from them.
    /// </summary>
    private static _UniFFILib.UniffiCallbackInterfaceExternalSigningSignerMethod1 _m1 = new _UniFFILib.UniffiCallbackInterfaceExternalSigningSignerMethod1(SignEcdsa);
    private static _UniFFILib.UniffiCallbackInterfaceExternalSigningSignerMethod2 _m2 = new _UniFFILib.UniffiCallbackInterfaceExternalSigningSignerMethod2(SignEcdsaRecoverable);
    private static _UniFFILib.UniffiCallbackInterfaceExternalSigningSignerMethod3 _m3 = new _UniFFILib.UniffiCallbackInterfaceExternalSigningSignerMethod3(SignHashSchnorr);
    /// <summary>
    /// Called from native code through the uniffiFree slot once the native side no longer needs the
    /// handle; afterwards that handle no longer maps to the signer.
    /// </summary>
    private static void UniffiFree(ulong handle) {
        FfiConverterTypeExternalSigningSigner.INSTANCE.handleMap.Remove(handle);
    }

    private static _UniFFILib.UniffiCallbackInterfaceFree _callback_interface_free = new _UniFFILib.UniffiCallbackInterfaceFree(UniffiFree);

    /// <summary>
    /// Holds one DerivePublicKey call's lowered argument, the native completion function pointer,
    /// the opaque data to pass back to it, and a token source for cancellation.
    /// </summary>
    private sealed class DerivePublicKeyContext
    {
        public global::Bralatra.Sdk.Spark.ExternalSigningSigner uniffiObject;
        public RustBuffer path;
        public nint uniffiFutureCallback;
        public ulong uniffiCallbackData;
        public CancellationTokenSource cts;


        /// <summary>
        /// Completes the native future by calling its completion function once at the end, with a
        /// success, typed error or unexpected error status.
        /// </summary>
        internal async Task InvokeAsync()
        {
            var ret = new _UniFFILib.UniffiForeignFutureStructRustBuffer();
            // Starts from a fresh status, so on failure returnValue keeps its default and only the
            // status and error buffer carry information.
            ret.callStatus = new UniffiRustCallStatus();
            try
            {
                // WaitAsync ends the wait with an OperationCanceledException when cts is
                // cancelled; that exception falls to the general catch below and is reported as
                // UNEXPECTED_ERROR.
                global::Bralatra.Sdk.Spark.PublicKeyBytes result = await uniffiObject.DerivePublicKey(
                            FfiConverterString.INSTANCE.Lift(path)
                            ).WaitAsync(cts.Token);
                        
                // Lowering sits inside the try, so if it throws, the call is reported as an error
                // rather than escaping before the native side is notified.
                ret.returnValue = global::Bralatra.Sdk.Spark.FfiConverterTypePublicKeyBytes.INSTANCE.Lower(result);
                ret.callStatus.code = UniffiCallbackResponseStatus.SUCCESS;
            }
            catch (global::Bralatra.Sdk.Spark.SignerException e)
            {
                // A SignerException is a declared error of the interface, so it is serialized with
                // its own converter for the native side to decode as a typed error.
                ret.callStatus.code = UniffiCallbackResponseStatus.ERROR;
                ret.callStatus.error_buf = FfiConverterTypeSignerError.INSTANCE.Lower(e);
            }
            catch (Exception e)
            {
                // Any other exception, including cancellation, has no typed form; at most its
                // message string is sent.
                ret.callStatus.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
                try
                {
                    ret.callStatus.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
                }
                catch {
                    // Swallow everything, 
                    // If something breaks here, then something is very very wrong..
                    // UnexpectedError is already not human readable..
                    // Above is best effort, so let's just leave this empty,
                    // the host code should handle it.
                }
            }
            // The native side supplies this completion function; calling it with
            // uniffiCallbackData lets the native side match the result to the pending future.
            var delegateFn = Marshal.GetDelegateForFunctionPointer<_UniFFILib.UniffiForeignFutureCompleteRustBuffer>(uniffiFutureCallback);
            delegateFn(uniffiCallbackData, ret);
        }
    }
    
    /// <summary>
    /// Same flow as DerivePublicKeyContext, but it carries the message buffer as well as the path,
    /// and lifts the message with the MessageBytes converter.
    /// </summary>
    private sealed class SignEcdsaContext
    {
        public global::Bralatra.Sdk.Spark.ExternalSigningSigner uniffiObject;
        public RustBuffer message;
        public RustBuffer path;
        public nint uniffiFutureCallback;
        public ulong uniffiCallbackData;
        public CancellationTokenSource cts;


        /// <summary>
        /// Reports the outcome of SignEcdsa through the completion function using the same success,
        /// typed error and unexpected error statuses.
        /// </summary>
        internal async Task InvokeAsync()
        {
            var ret = new _UniFFILib.UniffiForeignFutureStructRustBuffer();
            ret.callStatus = new UniffiRustCallStatus();
            try
            {
                global::Bralatra.Sdk.Spark.EcdsaSignatureBytes result = await uniffiObject.SignEcdsa(
                            FfiConverterTypeMessageBytes.INSTANCE.Lift(message),
                            FfiConverterString.INSTANCE.Lift(path)
                            ).WaitAsync(cts.Token);
                        
                ret.returnValue = global::Bralatra.Sdk.Spark.FfiConverterTypeEcdsaSignatureBytes.INSTANCE.Lower(result);
                ret.callStatus.code = UniffiCallbackResponseStatus.SUCCESS;
            }
            catch (global::Bralatra.Sdk.Spark.SignerException e)
            {
                ret.callStatus.code = UniffiCallbackResponseStatus.ERROR;
                ret.callStatus.error_buf = FfiConverterTypeSignerError.INSTANCE.Lower(e);
            }
            catch (Exception e)
            {
                ret.callStatus.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
                try
                {
                    ret.callStatus.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
                }
                catch {
                    // Swallow everything, 
                    // If something breaks here, then something is very very wrong..
                    // UnexpectedError is already not human readable..
                    // Above is best effort, so let's just leave this empty,
                    // the host code should handle it.
                }
            }
            var delegateFn = Marshal.GetDelegateForFunctionPointer<_UniFFILib.UniffiForeignFutureCompleteRustBuffer>(uniffiFutureCallback);
            delegateFn(uniffiCallbackData, ret);
        }
    }
    
    /// <summary>
    /// Same shape as SignEcdsaContext, but it awaits SignEcdsaRecoverable and lowers a
    /// RecoverableEcdsaSignatureBytes result.
    /// </summary>
    private sealed class SignEcdsaRecoverableContext
    {
        public global::Bralatra.Sdk.Spark.ExternalSigningSigner uniffiObject;
        public RustBuffer message;
        public RustBuffer path;
        public nint uniffiFutureCallback;
        public ulong uniffiCallbackData;
        public CancellationTokenSource cts;


        /// <summary>
        /// Status handling matches the other contexts; only the called method and the result
        /// converter differ.
        /// </summary>
        internal async Task InvokeAsync()
        {
            var ret = new _UniFFILib.UniffiForeignFutureStructRustBuffer();
            ret.callStatus = new UniffiRustCallStatus();
            try
            {
                global::Bralatra.Sdk.Spark.RecoverableEcdsaSignatureBytes result = await uniffiObject.SignEcdsaRecoverable(
                            FfiConverterTypeMessageBytes.INSTANCE.Lift(message),
                            FfiConverterString.INSTANCE.Lift(path)
                            ).WaitAsync(cts.Token);
                        
                ret.returnValue = global::Bralatra.Sdk.Spark.FfiConverterTypeRecoverableEcdsaSignatureBytes.INSTANCE.Lower(result);
                ret.callStatus.code = UniffiCallbackResponseStatus.SUCCESS;
            }
            catch (global::Bralatra.Sdk.Spark.SignerException e)
            {
                ret.callStatus.code = UniffiCallbackResponseStatus.ERROR;
                ret.callStatus.error_buf = FfiConverterTypeSignerError.INSTANCE.Lower(e);
            }
            catch (Exception e)
            {
                ret.callStatus.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
                try
                {
                    ret.callStatus.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
                }
                catch {
                    // Swallow everything, 
                    // If something breaks here, then something is very very wrong..
                    // UnexpectedError is already not human readable..
                    // Above is best effort, so let's just leave this empty,
                    // the host code should handle it.
                }
            }
            var delegateFn = Marshal.GetDelegateForFunctionPointer<_UniFFILib.UniffiForeignFutureCompleteRustBuffer>(uniffiFutureCallback);
            delegateFn(uniffiCallbackData, ret);
        }
    }
    
    /// <summary>
    /// Takes a hash buffer that is lifted as a plain byte array, unlike the message-based contexts,
    /// which use the MessageBytes converter.
    /// </summary>
    private sealed class SignHashSchnorrContext
    {
        public global::Bralatra.Sdk.Spark.ExternalSigningSigner uniffiObject;
        public RustBuffer hash;
        public RustBuffer path;
        public nint uniffiFutureCallback;
        public ulong uniffiCallbackData;
        public CancellationTokenSource cts;


        /// <summary>
        /// Awaits SignHashSchnorr under the same cancellation token and reports through the
        /// RustBuffer completion function like the other three contexts.
        /// </summary>
        internal async Task InvokeAsync()
        {
            var ret = new _UniFFILib.UniffiForeignFutureStructRustBuffer();
            ret.callStatus = new UniffiRustCallStatus();
            try
            {
                global::Bralatra.Sdk.Spark.SchnorrSignatureBytes result = await uniffiObject.SignHashSchnorr(
                            FfiConverterByteArray.INSTANCE.Lift(hash),
                            FfiConverterString.INSTANCE.Lift(path)
                            ).WaitAsync(cts.Token);
                        
                ret.returnValue = global::Bralatra.Sdk.Spark.FfiConverterTypeSchnorrSignatureBytes.INSTANCE.Lower(result);
                ret.callStatus.code = UniffiCallbackResponseStatus.SUCCESS;
            }
            catch (global::Bralatra.Sdk.Spark.SignerException e)
            {
                ret.callStatus.code = UniffiCallbackResponseStatus.ERROR;
                ret.callStatus.error_buf = FfiConverterTypeSignerError.INSTANCE.Lower(e);
            }
            catch (Exception e)
            {
                ret.callStatus.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
                try
                {
                    ret.callStatus.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
                }
                catch {
                    // Swallow everything, 
                    // If something breaks here, then something is very very wrong..
                    // UnexpectedError is already not human readable..
                    // Above is best effort, so let's just leave this empty,
                    // the host code should handle it.
                }
            }
            var delegateFn = Marshal.GetDelegateForFunctionPointer<_UniFFILib.UniffiForeignFutureCompleteRustBuffer>(uniffiFutureCallback);
            // This call is the only way the native future learns the outcome, so any new path out
            // of this method must still reach it.
            delegateFn(uniffiCallbackData, ret);
        }
    }
    
}
#pragma warning restore 8625
