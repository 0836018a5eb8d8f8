using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

namespace Bralatra.Sdk.Spark {
    /// <summary>
    /// Passes PasskeyLabels across the boundary as a raw object pointer, or as that pointer written
    /// as 8 bytes inside a buffer.
    /// </summary>
    internal class FfiConverterTypePasskeyLabels: FfiConverter<PasskeyLabels, IntPtr> {
        public override IntPtr Lower(PasskeyLabels value) {
            return value.CallWithPointer(thisPtr => {
                return thisPtr;
            });
        }

        
        public override PasskeyLabels Lift(IntPtr value) {
            return new PasskeyLabels(value);
        }

        /// <summary>
        /// Reads back the 64-bit value that Write stored and wraps it as a pointer again.
        /// </summary>
        public override PasskeyLabels Read(BigEndianStream stream) {
            return Lift(new IntPtr(stream.ReadLong()));
        }
        /// <summary>
        /// Always 8 bytes, because Write stores the pointer as a 64-bit long whatever the host's
        /// pointer width.
        /// </summary>
        public override int AllocationSize(PasskeyLabels value) {
            return 8;
        }

        public override void Write(PasskeyLabels value, BigEndianStream stream) {
            stream.WriteLong(Lower(value).ToInt64());
        }

        /// <summary>
        /// One shared converter; it keeps no per-call state.
        /// </summary>
        public static FfiConverterTypePasskeyLabels INSTANCE = new FfiConverterTypePasskeyLabels();
    }
    
    /// <summary>
    /// A PRF provider that wraps application-defined closures.
    /// 
    /// Use this when platform-specific logic is needed. Construct with `new` passing
    /// a closure for the PRF operation.
    /// For static providers (e.g., using pre-computed PRF values), use [`PrfProviderImpl::from_secrets`]
    /// </summary>
    public class PrfProviderImpl : IDisposable, PrfProvider {
        /// <summary>
        /// The native Arc pointer this object owns one reference to. It is released through
        /// FreeRustArcPtr once the call counter reaches zero.
        /// </summary>
        protected IntPtr pointer;
        private int _wasDestroyed;
        /// <summary>
        /// Starts at 1 for the reference this object itself holds. Each CallWithPointer adds one
        /// while it runs, and the native pointer is freed when the count reaches zero.
        /// </summary>
        private long _callCounter = 1;

        public PrfProviderImpl(IntPtr pointer) {
            this.pointer = pointer;
        }

        /// <summary>
        /// Lets an undisposed object still release its native reference. Destroy's guard makes this
        /// a no-op after Dispose.
        /// </summary>
        ~PrfProviderImpl() {
            Destroy();
        }

        protected void FreeRustArcPtr() {
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) => 
                _UniFFILib.uniffi_bralatra_sdk_spark_fn_free_prfprovider(pointer, ref _status)
            );
        }

        protected IntPtr CloneRustArcPtr() {
            return _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) => 
                _UniFFILib.uniffi_bralatra_sdk_spark_fn_clone_prfprovider(pointer, ref _status)
            );
        }

        public void Destroy() {
            // Only the first Destroy gets past the exchange, so the owner's reference is dropped
            // once however often Destroy, Dispose or the finalizer run. If a call is still in
            // flight the count stays above zero, and that call's DecrementCallCounter frees the
            // native pointer instead.
            if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0 && Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }

        public void Dispose() {
            Destroy();
            // The reference is already released by Destroy, so the finalizer has nothing left to
            // do.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A compare-and-swap loop rather than Interlocked.Increment, so a count that has already
        /// reached zero is never raised back to 1 after the pointer has been freed.
        /// </summary>
        private void IncrementCallCounter() {
            long _prev;
            do {
                _prev = Interlocked.Read(ref _callCounter);
                if (_prev == 0) {
                    throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
                }
                // Stops at long.MaxValue instead of wrapping to a negative count that would never
                // get back to zero.
                if (_prev == long.MaxValue) {
                    throw new OverflowException($"'{GetType().Name}' call counter would overflow");
                }
            } while (Interlocked.CompareExchange(ref _callCounter, _prev + 1, _prev) != _prev);
        }

        private void DecrementCallCounter() {
            if (Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }

        internal void CallWithPointer(Action<IntPtr> action) {
            IncrementCallCounter();
            try {
                // Native code gets its own clone of the Arc pointer, never this.pointer itself.
                action(CloneRustArcPtr());
            } finally {
                DecrementCallCounter();
            }
        }

        internal T CallWithPointer<T>(Func<IntPtr, T> func) {
            IncrementCallCounter();
            try {
                return func(CloneRustArcPtr());
            } finally {
                DecrementCallCounter();
            }
        }
        
    
        /// <summary>
        /// Derives one or two 32-byte seeds using the supplied PRF inputs.
        /// 
        /// For each salt, the provider calculates `seed = prf(salt)`.
        /// Returns [`DeriveSeedsError::CredentialNotFound`] if no credential
        /// exists for `request.rp_id`.
        /// </summary>
        public async Task<DeriveSeedsOutput> DeriveSeeds(DeriveSeedsRequest request) {
                // The counter is held only while the native method builds and returns its future.
                // The awaited future then runs on the cloned pointer passed in.
                return await _UniFFIAsync.UniffiRustCallAsync<DeriveSeedsOutput, RustBuffer, PrfProviderException>(
                    CallWithPointer(thisPtr => _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_prfprovider_derive_seeds(
                        thisPtr, 
                        FfiConverterTypeDeriveSeedsRequest.INSTANCE.Lower(request))),
                    _UniFFILib.ffi_bralatra_sdk_spark_rust_future_poll_rust_buffer,
                    _UniFFILib.ffi_bralatra_sdk_spark_rust_future_complete_rust_buffer,
                    _UniFFILib.ffi_bralatra_sdk_spark_rust_future_free_rust_buffer,
                    FfiConverterTypeDeriveSeedsOutput.INSTANCE.Lift,
                    FfiConverterTypePrfProviderError.INSTANCE
            );
        }
            

        /// <summary>
        /// Returns whether this PRF provider is supported on the current platform/device.
        /// </summary>
        public async Task<bool> IsSupported() {
                // The bool crosses the boundary as an sbyte. That is why the i8 poll, complete and
                // free functions are used and FfiConverterBoolean lifts the result.
                return await _UniFFIAsync.UniffiRustCallAsync<bool, sbyte, PrfProviderException>(
                    CallWithPointer(thisPtr => _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_prfprovider_is_supported(
                        thisPtr)),
                    _UniFFILib.ffi_bralatra_sdk_spark_rust_future_poll_i8,
                    _UniFFILib.ffi_bralatra_sdk_spark_rust_future_complete_i8,
                    _UniFFILib.ffi_bralatra_sdk_spark_rust_future_free_i8,
                    FfiConverterBoolean.INSTANCE.Lift,
                    FfiConverterTypePrfProviderError.INSTANCE
            );
        }
            

        /// <summary>
        /// Creates a new passkey credential and derives PRF output for each supplied salt.
        /// 
        /// In practice, pass exactly two salts: one for the account-derivation seed and one
        /// for the nostr-identity seed. Both outputs are computed from the same credential.
        /// 
        /// # Arguments
        /// * `exclude_credentials` - Optional credential IDs to exclude (prevents
        ///   re-registering same authenticator). Pass an empty list to skip.
        /// * `salts` - Salt strings forwarded to the platform PRF layer.
        /// 
        /// Returns the new credential's ID (raw bytes, stable) and the PRF seed for
        /// each supplied salt. The credential ID is the canonical reference to the
        /// passkey and should also be stored by the caller.
        /// </summary>
        public async Task<CreatePasskeyOutput> CreatePasskey(byte[][] excludeCredentials, String[] salts) {
                return await _UniFFIAsync.UniffiRustCallAsync<CreatePasskeyOutput, RustBuffer, PrfProviderException>(
                    CallWithPointer(thisPtr => _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_prfprovider_create_passkey(
                        thisPtr, 
                        FfiConverterSequenceByteArray.INSTANCE.Lower(excludeCredentials), 
                        FfiConverterSequenceString.INSTANCE.Lower(salts))),
                    _UniFFILib.ffi_bralatra_sdk_spark_rust_future_poll_rust_buffer,
                    _UniFFILib.ffi_bralatra_sdk_spark_rust_future_complete_rust_buffer,
                    _UniFFILib.ffi_bralatra_sdk_spark_rust_future_free_rust_buffer,
                    FfiConverterTypeCreatePasskeyOutput.INSTANCE.Lift,
                    FfiConverterTypePrfProviderError.INSTANCE
            );
        }
            

        /// <summary>
        /// Verifies whether the host's app/domain association for passkey use is configured and
        /// served correctly, per platform semantics.
        /// 
        /// Returns [`DomainAssociation::NotConfigured`] for on-device closure-backed
        /// providers, which don't have a host app association concept.
        /// </summary>
        public async Task<DomainAssociation> CheckDomainAssociation() {
                return await _UniFFIAsync.UniffiRustCallAsync<DomainAssociation, RustBuffer, PrfProviderException>(
                    CallWithPointer(thisPtr => _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_prfprovider_check_domain_association(
                        thisPtr)),
                    _UniFFILib.ffi_bralatra_sdk_spark_rust_future_poll_rust_buffer,
                    _UniFFILib.ffi_bralatra_sdk_spark_rust_future_complete_rust_buffer,
                    _UniFFILib.ffi_bralatra_sdk_spark_rust_future_free_rust_buffer,
                    FfiConverterTypeDomainAssociation.INSTANCE.Lift,
                    FfiConverterTypePrfProviderError.INSTANCE
            );
        }
            
    }

    /// <summary>
    /// Exposes an app-implemented PrfProvider to native code through a table of function pointers.
    /// Each entry runs the app's async method and reports the outcome through a completion
    /// callback.
    /// </summary>
    internal class UniffiCallbackInterfacePrfProvider {

        // Registers the foreign callback with the Rust side.
        // This method is generated for each callback interface.
        public static void Register() {
            // The GCHandle is never freed, so the pinned table stays at the address passed here
            // for the rest of the process.
            _UniFFILib.uniffi_bralatra_sdk_spark_fn_init_callback_vtable_prfprovider(
                GCHandle.Alloc(new _UniFFILib.UniffiVTableCallbackInterfacePrfProvider
                {
                    deriveSeeds = Marshal.GetFunctionPointerForDelegate(_m0),
                    isSupported = Marshal.GetFunctionPointerForDelegate(_m1),
                    createPasskey = Marshal.GetFunctionPointerForDelegate(_m2),
                    checkDomainAssociation = Marshal.GetFunctionPointerForDelegate(_m3),
                    uniffiFree = Marshal.GetFunctionPointerForDelegate(_callback_interface_free)
                }, GCHandleType.Pinned).AddrOfPinnedObject());
        }

        /// <summary>
        /// The delegates are kept in static fields so the garbage collector cannot reclaim them
        /// while native code holds the function pointers taken from them.
        /// </summary>
        static _UniFFILib.UniffiCallbackInterfacePrfProviderMethod0 _m0 = (ulong uniffiHandle, RustBuffer request, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) => {
            // uniffiHandle is the key under which the app's provider was stored in handleMap when
            // it was lowered.
            var uniffiObject = FfiConverterTypePrfProvider.INSTANCE.handleMap.Get(uniffiHandle); 
            
            // Start cancellation handling.
            var cts = new CancellationTokenSource();
            async Task uniffiOutputTask() {
                var ret = new _UniFFILib.UniffiForeignFutureStructRustBuffer();
                // Initialize `callStatus` with empty values, while allowing it to be assigned by the user's method.
                ret.callStatus = new UniffiRustCallStatus();
                try {
                    var result = await uniffiObject.DeriveSeeds(FfiConverterTypeDeriveSeedsRequest.INSTANCE.Lift(request)).WaitAsync(cts.Token);
                    ret.returnValue = FfiConverterTypeDeriveSeedsOutput.INSTANCE.Lower(result);
                    ret.callStatus.code = UniffiCallbackResponseStatus.SUCCESS;
                } catch (PrfProviderException err) {
                    ret.callStatus.code = UniffiCallbackResponseStatus.ERROR;
                    ret.callStatus.error_buf = FfiConverterTypePrfProviderError.INSTANCE.Lower(err);
                } catch (Exception e) {
                    ret.callStatus.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
                    // Lowering the message can itself throw. Swallowing that keeps the completion
                    // callback below reachable, so the native future still gets a result, just
                    // with no message.
                    try {
                        ret.callStatus.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
                    } catch (Exception) {
                        // Ignore any exceptions from lowering the error message.
                    }
                }

                // Reached on every path: success, provider error and unexpected error.
                // uniffiCallbackData is passed back unchanged so native code can match the result
                // to its pending future.
                Marshal.GetDelegateForFunctionPointer<_UniFFILib.UniffiForeignFutureCompleteRustBuffer>(uniffiFutureCallback)(
                    uniffiCallbackData,
                    ret
                );
            }
            // Not awaited: the callback returns to native code at once, and the result arrives
            // later through uniffiFutureCallback.
            _ = uniffiOutputTask();

        };

        /// <summary>
        /// Same pattern as _m0, for IsSupported, completing through the i8 future struct.
        /// </summary>
        static _UniFFILib.UniffiCallbackInterfacePrfProviderMethod1 _m1 = (ulong uniffiHandle, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) => {
            var uniffiObject = FfiConverterTypePrfProvider.INSTANCE.handleMap.Get(uniffiHandle); 
            
            // Start cancellation handling.
            var cts = new CancellationTokenSource();
            async Task uniffiOutputTask() {
                var ret = new _UniFFILib.UniffiForeignFutureStructI8();
                // Initialize `callStatus` with empty values, while allowing it to be assigned by the user's method.
                ret.callStatus = new UniffiRustCallStatus();
                try {
                    var result = await uniffiObject.IsSupported().WaitAsync(cts.Token);
                    ret.returnValue = FfiConverterBoolean.INSTANCE.Lower(result);
                    ret.callStatus.code = UniffiCallbackResponseStatus.SUCCESS;
                } catch (PrfProviderException err) {
                    ret.callStatus.code = UniffiCallbackResponseStatus.ERROR;
                    ret.callStatus.error_buf = FfiConverterTypePrfProviderError.INSTANCE.Lower(err);
                } catch (Exception e) {
                    ret.callStatus.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
                    try {
                        ret.callStatus.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
                    } catch (Exception) {
                        // Ignore any exceptions from lowering the error message.
                    }
                }

                Marshal.GetDelegateForFunctionPointer<_UniFFILib.UniffiForeignFutureCompleteI8>(uniffiFutureCallback)(
                    uniffiCallbackData,
                    ret
                );
            }
            _ = uniffiOutputTask();

        };

        /// <summary>
        /// Both RustBuffers are lifted before CreatePasskey runs. A lifting failure is reported as
        /// UNEXPECTED_ERROR.
        /// </summary>
        static _UniFFILib.UniffiCallbackInterfacePrfProviderMethod2 _m2 = (ulong uniffiHandle, RustBuffer excludeCredentials, RustBuffer salts, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) => {
            var uniffiObject = FfiConverterTypePrfProvider.INSTANCE.handleMap.Get(uniffiHandle); 
            
            // Start cancellation handling.
            var cts = new CancellationTokenSource();
            async Task uniffiOutputTask() {
                var ret = new _UniFFILib.UniffiForeignFutureStructRustBuffer();
                // Initialize `callStatus` with empty values, while allowing it to be assigned by the user's method.
                ret.callStatus = new UniffiRustCallStatus();
                try {
                    var result = await uniffiObject.CreatePasskey(FfiConverterSequenceByteArray.INSTANCE.Lift(excludeCredentials), FfiConverterSequenceString.INSTANCE.Lift(salts)).WaitAsync(cts.Token);
                    ret.returnValue = FfiConverterTypeCreatePasskeyOutput.INSTANCE.Lower(result);
                    ret.callStatus.code = UniffiCallbackResponseStatus.SUCCESS;
                } catch (PrfProviderException err) {
                    ret.callStatus.code = UniffiCallbackResponseStatus.ERROR;
                    ret.callStatus.error_buf = FfiConverterTypePrfProviderError.INSTANCE.Lower(err);
                } catch (Exception e) {
                    ret.callStatus.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
                    try {
                        ret.callStatus.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
                    } catch (Exception) {
                        // Ignore any exceptions from lowering the error message.
                    }
                }

                Marshal.GetDelegateForFunctionPointer<_UniFFILib.UniffiForeignFutureCompleteRustBuffer>(uniffiFutureCallback)(
                    uniffiCallbackData,
                    ret
                );
            }
            _ = uniffiOutputTask();

        };

        /// <summary>
        /// Same pattern as _m0, for CheckDomainAssociation.
        /// </summary>
        static _UniFFILib.UniffiCallbackInterfacePrfProviderMethod3 _m3 = (ulong uniffiHandle, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) => {
            var uniffiObject = FfiConverterTypePrfProvider.INSTANCE.handleMap.Get(uniffiHandle); 
            
            // Start cancellation handling.
            var cts = new CancellationTokenSource();
            async Task uniffiOutputTask() {
                var ret = new _UniFFILib.UniffiForeignFutureStructRustBuffer();
                // Initialize `callStatus` with empty values, while allowing it to be assigned by the user's method.
                ret.callStatus = new UniffiRustCallStatus();
                try {
                    var result = await uniffiObject.CheckDomainAssociation().WaitAsync(cts.Token);
                    ret.returnValue = FfiConverterTypeDomainAssociation.INSTANCE.Lower(result);
                    ret.callStatus.code = UniffiCallbackResponseStatus.SUCCESS;
                } catch (PrfProviderException err) {
                    ret.callStatus.code = UniffiCallbackResponseStatus.ERROR;
                    ret.callStatus.error_buf = FfiConverterTypePrfProviderError.INSTANCE.Lower(err);
                } catch (Exception e) {
                    ret.callStatus.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
                    try {
                        ret.callStatus.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
                    } catch (Exception) {
                        // Ignore any exceptions from lowering the error message.
                    }
                }

                Marshal.GetDelegateForFunctionPointer<_UniFFILib.UniffiForeignFutureCompleteRustBuffer>(uniffiFutureCallback)(
                    uniffiCallbackData,
                    ret
                );
            }
            _ = uniffiOutputTask();

        };

        static _UniFFILib.UniffiCallbackInterfaceFree _callback_interface_free = (handle) => {
            // Called from native code when it releases its handle. After this, lookups with that
            // handle in the methods above no longer find the provider.
            FfiConverterTypePrfProvider.INSTANCE.handleMap.Remove(handle);
        };
    }

}
