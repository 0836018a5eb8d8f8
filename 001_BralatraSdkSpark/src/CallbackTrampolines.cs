// The static trampolines the native side calls through each callback vtable. Each finds the
// object in its converter's handleMap and starts its per-call task without awaiting it; the task
// lifts the arguments, runs the implementation and completes the foreign future once.

#nullable enable
#pragma warning disable 8625

using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using uniffi.bralatra_sdk_common;

namespace Bralatra.Sdk.Spark;

internal partial class UniffiCallbackInterfaceExternalSparkSigner {
    /// <summary>
    /// The signer is looked up in the handle map here, on the native caller's thread, before the
    /// task starts. The task is not awaited, so this returns at once, and the public key is
    /// delivered later through uniffiFutureCallback with uniffiCallbackData to identify the call.
    /// </summary>
    private static void GetIdentityPublicKey(ulong uniffiHandle, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new GetIdentityPublicKeyTask { uniffiObject = FfiConverterTypeExternalSparkSigner.INSTANCE.handleMap.Get(uniffiHandle),
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.uniffiTask();
    }

    /// <summary>
    /// leafId is kept as the raw buffer the native side passed. It is lifted into an
    /// ExternalTreeNodeId only inside the task.
    /// </summary>
    private static void GetPublicKeyForLeaf(ulong uniffiHandle, RustBuffer leafId, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new GetPublicKeyForLeafTask { uniffiObject = FfiConverterTypeExternalSparkSigner.INSTANCE.handleMap.Get(uniffiHandle), leafId = leafId,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.uniffiTask();
    }

    /// <summary>
    /// The index is a plain uint, so there is no buffer to lift. It is stored as is for the task.
    /// </summary>
    private static void GetStaticDepositPublicKey(ulong uniffiHandle, uint index, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new GetStaticDepositPublicKeyTask { uniffiObject = FfiConverterTypeExternalSparkSigner.INSTANCE.handleMap.Get(uniffiHandle), index = index,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.uniffiTask();
    }

    /// <summary>
    /// The challenge bytes stay in their serialized buffer until the task lifts them.
    /// </summary>
    private static void SignAuthenticationChallenge(ulong uniffiHandle, RustBuffer challenge, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new SignAuthenticationChallengeTask { uniffiObject = FfiConverterTypeExternalSparkSigner.INSTANCE.handleMap.Get(uniffiHandle), challenge = challenge,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.uniffiTask();
    }

    /// <summary>
    /// Same pattern as SignAuthenticationChallenge, with the message bytes carried unlifted into
    /// the task.
    /// </summary>
    private static void SignMessage(ulong uniffiHandle, RustBuffer message, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new SignMessageTask { uniffiObject = FfiConverterTypeExternalSparkSigner.INSTANCE.handleMap.Get(uniffiHandle), message = message,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.uniffiTask();
    }

    /// <summary>
    /// Two buffers, leafId and sighash, are captured. Each is lifted by the task, not here.
    /// </summary>
    private static void SignLeafRefundSpend(ulong uniffiHandle, RustBuffer leafId, RustBuffer sighash, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new SignLeafRefundSpendTask { uniffiObject = FfiConverterTypeExternalSparkSigner.INSTANCE.handleMap.Get(uniffiHandle), leafId = leafId, sighash = sighash,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.uniffiTask();
    }

    /// <summary>
    /// jobs is one buffer holding the whole list of FROST jobs. The task lifts it into an array for
    /// SignFrost.
    /// </summary>
    private static void SignFrost(ulong uniffiHandle, RustBuffer jobs, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new SignFrostTask { uniffiObject = FfiConverterTypeExternalSparkSigner.INSTANCE.handleMap.Get(uniffiHandle), jobs = jobs,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.uniffiTask();
    }

    /// <summary>
    /// Each of the Prepare and Start trampolines from here on passes one serialized request buffer.
    /// The task lifts it into the request type its ExternalSparkSigner method takes.
    /// </summary>
    private static void PrepareTransfer(ulong uniffiHandle, RustBuffer request, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new PrepareTransferTask { uniffiObject = FfiConverterTypeExternalSparkSigner.INSTANCE.handleMap.Get(uniffiHandle), request = request,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.uniffiTask();
    }

    /// <summary>
    /// The request buffer goes to PrepareClaim's task unlifted.
    /// </summary>
    private static void PrepareClaim(ulong uniffiHandle, RustBuffer request, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new PrepareClaimTask { uniffiObject = FfiConverterTypeExternalSparkSigner.INSTANCE.handleMap.Get(uniffiHandle), request = request,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.uniffiTask();
    }

    /// <summary>
    /// The request buffer goes to PrepareLightningReceive's task unlifted.
    /// </summary>
    private static void PrepareLightningReceive(ulong uniffiHandle, RustBuffer request, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new PrepareLightningReceiveTask { uniffiObject = FfiConverterTypeExternalSparkSigner.INSTANCE.handleMap.Get(uniffiHandle), request = request,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.uniffiTask();
    }

    /// <summary>
    /// The request buffer goes to PrepareStaticDeposit's task unlifted.
    /// </summary>
    private static void PrepareStaticDeposit(ulong uniffiHandle, RustBuffer request, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new PrepareStaticDepositTask { uniffiObject = FfiConverterTypeExternalSparkSigner.INSTANCE.handleMap.Get(uniffiHandle), request = request,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.uniffiTask();
    }

    /// <summary>
    /// The request buffer goes to StartStaticDepositRefund's task unlifted.
    /// </summary>
    private static void StartStaticDepositRefund(ulong uniffiHandle, RustBuffer request, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new StartStaticDepositRefundTask { uniffiObject = FfiConverterTypeExternalSparkSigner.INSTANCE.handleMap.Get(uniffiHandle), request = request,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.uniffiTask();
    }

    /// <summary>
    /// The request buffer goes to SignStaticDepositRefund's task, which returns an
    /// ExternalFrostSignature.
    /// </summary>
    private static void SignStaticDepositRefund(ulong uniffiHandle, RustBuffer request, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new SignStaticDepositRefundTask { uniffiObject = FfiConverterTypeExternalSparkSigner.INSTANCE.handleMap.Get(uniffiHandle), request = request,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.uniffiTask();
    }

    /// <summary>
    /// The request buffer goes to StartWatchtowerExitRecovery's task unlifted.
    /// </summary>
    private static void StartWatchtowerExitRecovery(ulong uniffiHandle, RustBuffer request, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new StartWatchtowerExitRecoveryTask { uniffiObject = FfiConverterTypeExternalSparkSigner.INSTANCE.handleMap.Get(uniffiHandle), request = request,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.uniffiTask();
    }

    /// <summary>
    /// The request buffer goes to SignWatchtowerExitRecovery's task, which also returns an
    /// ExternalFrostSignature.
    /// </summary>
    private static void SignWatchtowerExitRecovery(ulong uniffiHandle, RustBuffer request, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new SignWatchtowerExitRecoveryTask { uniffiObject = FfiConverterTypeExternalSparkSigner.INSTANCE.handleMap.Get(uniffiHandle), request = request,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.uniffiTask();
    }

    /// <summary>
    /// The request buffer goes to SignSparkInvoice's task unlifted.
    /// </summary>
    private static void SignSparkInvoice(ulong uniffiHandle, RustBuffer request, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new SignSparkInvoiceTask { uniffiObject = FfiConverterTypeExternalSparkSigner.INSTANCE.handleMap.Get(uniffiHandle), request = request,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.uniffiTask();
    }

    /// <summary>
    /// The request buffer goes to PrepareTokenTransaction's task unlifted.
    /// </summary>
    private static void PrepareTokenTransaction(ulong uniffiHandle, RustBuffer request, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new PrepareTokenTransactionTask { uniffiObject = FfiConverterTypeExternalSparkSigner.INSTANCE.handleMap.Get(uniffiHandle), request = request,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.uniffiTask();
    }

    /// <summary>
    /// The request buffer goes to PrepareStaticDepositClaim's task unlifted.
    /// </summary>
    private static void PrepareStaticDepositClaim(ulong uniffiHandle, RustBuffer request, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new PrepareStaticDepositClaimTask { uniffiObject = FfiConverterTypeExternalSparkSigner.INSTANCE.handleMap.Get(uniffiHandle), request = request,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.uniffiTask();
    }
}

partial class UniffiCallbackInterfaceExternalBralatraSigner {
    /// <summary>
    /// InvokeAsync runs synchronously up to its first await that has not completed. So lifting the
    /// path and the synchronous part of the application's DerivePublicKey run on the native
    /// caller's thread before this returns. The result still arrives only through the completion
    /// callback.
    /// </summary>
    private static void DerivePublicKey(ulong uniffiHandle, RustBuffer path, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new DerivePublicKeyContext { uniffiObject = FfiConverterTypeExternalBralatraSigner.INSTANCE.handleMap.Get(uniffiHandle), path = path,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.InvokeAsync();
    }

    /// <summary>
    /// One instance per call holds everything that call needs: the object, the raw argument
    /// buffers, the completion pointer and its data. Concurrent calls never share state.
    /// </summary>
    private sealed class DerivePublicKeyContext {
        public ExternalBralatraSigner uniffiObject;
        public RustBuffer path;
        /// <summary>
        /// Declared as nint, which is the same type as the IntPtr the trampoline receives. It
        /// points to the native completion function for this one call.
        /// </summary>
        public nint uniffiFutureCallback;
        /// <summary>
        /// An opaque value the native side gave with the call. It is passed back unchanged so the
        /// completion reaches the right pending future.
        /// </summary>
        public ulong uniffiCallbackData;
        /// <summary>
        /// A fresh source per call. Its token is what WaitAsync watches while the application's
        /// task runs.
        /// </summary>
        public CancellationTokenSource cts;

        /// <summary>
        /// Every outcome is recorded in ret.callStatus before the single completion call at the
        /// end. SUCCESS comes with a lowered result. ERROR comes with a serialized SignerException.
        /// UNEXPECTED_ERROR comes with the exception's message as a string.
        /// </summary>
        internal async Task InvokeAsync() {
            // returnValue stays at its default on both error paths. Only the code and error_buf
            // tell the native side what happened.
            var ret = new _UniFFILib.UniffiForeignFutureStructRustBuffer();
            ret.callStatus = new UniffiRustCallStatus();
            try {
                // If the token is cancelled before the signer finishes, WaitAsync throws
                // OperationCanceledException. That is not a SignerException, so it is reported as
                // UNEXPECTED_ERROR.
                var result = await uniffiObject.DerivePublicKey(FfiConverterString.INSTANCE.Lift(path)).WaitAsync(cts.Token);
                // Lowering happens inside the try, so a failure while serializing the key is also
                // reported rather than escaping.
                ret.returnValue = FfiConverterTypePublicKeyBytes.INSTANCE.Lower(result);
                ret.callStatus.code = UniffiCallbackResponseStatus.SUCCESS;
            } catch (SignerException e) {
                ret.callStatus.code = UniffiCallbackResponseStatus.ERROR;
                ret.callStatus.error_buf = FfiConverterTypeSignerError.INSTANCE.Lower(e);
            } catch (Exception e) {
                // Any other failure is reported as unexpected, carrying only e.Message. If
                // lowering the message itself throws, the empty catch leaves error_buf at its
                // default, and the status still says UNEXPECTED_ERROR.
                ret.callStatus.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
                try {
                    ret.callStatus.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
                } catch {
                }
            }
            // Turns the native function pointer into a delegate and calls it with the call's data
            // and the filled struct. This completes the native side's pending future for this
            // call.
            Marshal.GetDelegateForFunctionPointer<_UniFFILib.UniffiForeignFutureCompleteRustBuffer>(uniffiFutureCallback)(uniffiCallbackData, ret);
        }
    }

    /// <summary>
    /// message and path are both kept as buffers. The context lifts them in argument order when it
    /// runs.
    /// </summary>
    private static void SignEcdsa(ulong uniffiHandle, RustBuffer message, RustBuffer path, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new SignEcdsaContext { uniffiObject = FfiConverterTypeExternalBralatraSigner.INSTANCE.handleMap.Get(uniffiHandle), message = message, path = path,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.InvokeAsync();
    }

    /// <summary>
    /// Holds one SignEcdsa call's state. It differs from DerivePublicKeyContext only in its extra
    /// message buffer.
    /// </summary>
    private sealed class SignEcdsaContext {
        public ExternalBralatraSigner uniffiObject;
        public RustBuffer message;
        public RustBuffer path;
        public nint uniffiFutureCallback;
        public ulong uniffiCallbackData;
        public CancellationTokenSource cts;

        /// <summary>
        /// Same completion scheme as DerivePublicKeyContext.InvokeAsync. Only the argument and
        /// result converters differ.
        /// </summary>
        internal async Task InvokeAsync() {
            var ret = new _UniFFILib.UniffiForeignFutureStructRustBuffer();
            ret.callStatus = new UniffiRustCallStatus();
            try {
                // The message is lifted with the MessageBytes converter and the path as a string,
                // both before the application method is entered.
                var result = await uniffiObject.SignEcdsa(FfiConverterTypeMessageBytes.INSTANCE.Lift(message), FfiConverterString.INSTANCE.Lift(path)).WaitAsync(cts.Token);
                // The EcdsaSignatureBytes result is lowered into the RustBuffer return slot.
                ret.returnValue = FfiConverterTypeEcdsaSignatureBytes.INSTANCE.Lower(result);
                ret.callStatus.code = UniffiCallbackResponseStatus.SUCCESS;
            } catch (SignerException e) {
                ret.callStatus.code = UniffiCallbackResponseStatus.ERROR;
                ret.callStatus.error_buf = FfiConverterTypeSignerError.INSTANCE.Lower(e);
            } catch (Exception e) {
                ret.callStatus.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
                try {
                    ret.callStatus.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
                } catch {
                }
            }
            Marshal.GetDelegateForFunctionPointer<_UniFFILib.UniffiForeignFutureCompleteRustBuffer>(uniffiFutureCallback)(uniffiCallbackData, ret);
        }
    }

    /// <summary>
    /// Captures message and path for SignEcdsaRecoverable, unlifted.
    /// </summary>
    private static void SignEcdsaRecoverable(ulong uniffiHandle, RustBuffer message, RustBuffer path, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new SignEcdsaRecoverableContext { uniffiObject = FfiConverterTypeExternalBralatraSigner.INSTANCE.handleMap.Get(uniffiHandle), message = message, path = path,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.InvokeAsync();
    }

    /// <summary>
    /// Holds one SignEcdsaRecoverable call's state.
    /// </summary>
    private sealed class SignEcdsaRecoverableContext {
        public ExternalBralatraSigner uniffiObject;
        public RustBuffer message;
        public RustBuffer path;
        public nint uniffiFutureCallback;
        public ulong uniffiCallbackData;
        public CancellationTokenSource cts;

        internal async Task InvokeAsync() {
            var ret = new _UniFFILib.UniffiForeignFutureStructRustBuffer();
            ret.callStatus = new UniffiRustCallStatus();
            try {
                // Uses the same argument converters as SignEcdsa. Only the method called differs.
                var result = await uniffiObject.SignEcdsaRecoverable(FfiConverterTypeMessageBytes.INSTANCE.Lift(message), FfiConverterString.INSTANCE.Lift(path)).WaitAsync(cts.Token);
                // The result uses the RecoverableEcdsaSignatureBytes converter, not the plain
                // ECDSA one.
                ret.returnValue = FfiConverterTypeRecoverableEcdsaSignatureBytes.INSTANCE.Lower(result);
                ret.callStatus.code = UniffiCallbackResponseStatus.SUCCESS;
            } catch (SignerException e) {
                ret.callStatus.code = UniffiCallbackResponseStatus.ERROR;
                ret.callStatus.error_buf = FfiConverterTypeSignerError.INSTANCE.Lower(e);
            } catch (Exception e) {
                ret.callStatus.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
                try {
                    ret.callStatus.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
                } catch {
                }
            }
            Marshal.GetDelegateForFunctionPointer<_UniFFILib.UniffiForeignFutureCompleteRustBuffer>(uniffiFutureCallback)(uniffiCallbackData, ret);
        }
    }

    /// <summary>
    /// Captures the plaintext and path for EncryptEcies.
    /// </summary>
    private static void EncryptEcies(ulong uniffiHandle, RustBuffer message, RustBuffer path, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new EncryptEciesContext { uniffiObject = FfiConverterTypeExternalBralatraSigner.INSTANCE.handleMap.Get(uniffiHandle), message = message, path = path,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.InvokeAsync();
    }

    /// <summary>
    /// Holds one EncryptEcies call's state.
    /// </summary>
    private sealed class EncryptEciesContext {
        public ExternalBralatraSigner uniffiObject;
        public RustBuffer message;
        public RustBuffer path;
        public nint uniffiFutureCallback;
        public ulong uniffiCallbackData;
        public CancellationTokenSource cts;

        internal async Task InvokeAsync() {
            var ret = new _UniFFILib.UniffiForeignFutureStructRustBuffer();
            ret.callStatus = new UniffiRustCallStatus();
            try {
                // The message arrives as plain bytes, so the byte-array converter lifts it. There
                // is no MessageBytes wrapper here.
                var result = await uniffiObject.EncryptEcies(FfiConverterByteArray.INSTANCE.Lift(message), FfiConverterString.INSTANCE.Lift(path)).WaitAsync(cts.Token);
                // The ciphertext goes back through the same byte-array converter that lifted the
                // input.
                ret.returnValue = FfiConverterByteArray.INSTANCE.Lower(result);
                ret.callStatus.code = UniffiCallbackResponseStatus.SUCCESS;
            } catch (SignerException e) {
                ret.callStatus.code = UniffiCallbackResponseStatus.ERROR;
                ret.callStatus.error_buf = FfiConverterTypeSignerError.INSTANCE.Lower(e);
            } catch (Exception e) {
                ret.callStatus.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
                try {
                    ret.callStatus.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
                } catch {
                }
            }
            Marshal.GetDelegateForFunctionPointer<_UniFFILib.UniffiForeignFutureCompleteRustBuffer>(uniffiFutureCallback)(uniffiCallbackData, ret);
        }
    }

    /// <summary>
    /// Captures the ciphertext and path for DecryptEcies.
    /// </summary>
    private static void DecryptEcies(ulong uniffiHandle, RustBuffer message, RustBuffer path, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new DecryptEciesContext { uniffiObject = FfiConverterTypeExternalBralatraSigner.INSTANCE.handleMap.Get(uniffiHandle), message = message, path = path,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.InvokeAsync();
    }

    /// <summary>
    /// Holds one DecryptEcies call's state.
    /// </summary>
    private sealed class DecryptEciesContext {
        public ExternalBralatraSigner uniffiObject;
        public RustBuffer message;
        public RustBuffer path;
        public nint uniffiFutureCallback;
        public ulong uniffiCallbackData;
        public CancellationTokenSource cts;

        internal async Task InvokeAsync() {
            var ret = new _UniFFILib.UniffiForeignFutureStructRustBuffer();
            ret.callStatus = new UniffiRustCallStatus();
            try {
                // It is the mirror of EncryptEcies: bytes in and bytes out, with the same
                // converters.
                var result = await uniffiObject.DecryptEcies(FfiConverterByteArray.INSTANCE.Lift(message), FfiConverterString.INSTANCE.Lift(path)).WaitAsync(cts.Token);
                // The plaintext is lowered as plain bytes.
                ret.returnValue = FfiConverterByteArray.INSTANCE.Lower(result);
                ret.callStatus.code = UniffiCallbackResponseStatus.SUCCESS;
            } catch (SignerException e) {
                ret.callStatus.code = UniffiCallbackResponseStatus.ERROR;
                ret.callStatus.error_buf = FfiConverterTypeSignerError.INSTANCE.Lower(e);
            } catch (Exception e) {
                ret.callStatus.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
                try {
                    ret.callStatus.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
                } catch {
                }
            }
            Marshal.GetDelegateForFunctionPointer<_UniFFILib.UniffiForeignFutureCompleteRustBuffer>(uniffiFutureCallback)(uniffiCallbackData, ret);
        }
    }

    /// <summary>
    /// The hash buffer is passed as hash, not message. It is lifted as plain bytes.
    /// </summary>
    private static void SignHashSchnorr(ulong uniffiHandle, RustBuffer hash, RustBuffer path, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new SignHashSchnorrContext { uniffiObject = FfiConverterTypeExternalBralatraSigner.INSTANCE.handleMap.Get(uniffiHandle), hash = hash, path = path,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.InvokeAsync();
    }

    /// <summary>
    /// Holds one SignHashSchnorr call's state.
    /// </summary>
    private sealed class SignHashSchnorrContext {
        public ExternalBralatraSigner uniffiObject;
        public RustBuffer hash;
        public RustBuffer path;
        public nint uniffiFutureCallback;
        public ulong uniffiCallbackData;
        public CancellationTokenSource cts;

        internal async Task InvokeAsync() {
            var ret = new _UniFFILib.UniffiForeignFutureStructRustBuffer();
            ret.callStatus = new UniffiRustCallStatus();
            try {
                // The hash is lifted with the byte-array converter, the path as a string.
                var result = await uniffiObject.SignHashSchnorr(FfiConverterByteArray.INSTANCE.Lift(hash), FfiConverterString.INSTANCE.Lift(path)).WaitAsync(cts.Token);
                // The result is lowered with the SchnorrSignatureBytes converter.
                ret.returnValue = FfiConverterTypeSchnorrSignatureBytes.INSTANCE.Lower(result);
                ret.callStatus.code = UniffiCallbackResponseStatus.SUCCESS;
            } catch (SignerException e) {
                ret.callStatus.code = UniffiCallbackResponseStatus.ERROR;
                ret.callStatus.error_buf = FfiConverterTypeSignerError.INSTANCE.Lower(e);
            } catch (Exception e) {
                ret.callStatus.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
                try {
                    ret.callStatus.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
                } catch {
                }
            }
            Marshal.GetDelegateForFunctionPointer<_UniFFILib.UniffiForeignFutureCompleteRustBuffer>(uniffiFutureCallback)(uniffiCallbackData, ret);
        }
    }

    /// <summary>
    /// Captures the message and path for HmacSha256.
    /// </summary>
    private static void HmacSha256(ulong uniffiHandle, RustBuffer message, RustBuffer path, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new HmacSha256Context { uniffiObject = FfiConverterTypeExternalBralatraSigner.INSTANCE.handleMap.Get(uniffiHandle), message = message, path = path,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.InvokeAsync();
    }

    /// <summary>
    /// Holds one HmacSha256 call's state.
    /// </summary>
    private sealed class HmacSha256Context {
        public ExternalBralatraSigner uniffiObject;
        public RustBuffer message;
        public RustBuffer path;
        public nint uniffiFutureCallback;
        public ulong uniffiCallbackData;
        public CancellationTokenSource cts;

        internal async Task InvokeAsync() {
            var ret = new _UniFFILib.UniffiForeignFutureStructRustBuffer();
            ret.callStatus = new UniffiRustCallStatus();
            try {
                // The message is plain bytes. The key choice is left to the application through
                // the path string.
                var result = await uniffiObject.HmacSha256(FfiConverterByteArray.INSTANCE.Lift(message), FfiConverterString.INSTANCE.Lift(path)).WaitAsync(cts.Token);
                // The MAC returns as HashedMessageBytes.
                ret.returnValue = FfiConverterTypeHashedMessageBytes.INSTANCE.Lower(result);
                ret.callStatus.code = UniffiCallbackResponseStatus.SUCCESS;
            } catch (SignerException e) {
                ret.callStatus.code = UniffiCallbackResponseStatus.ERROR;
                ret.callStatus.error_buf = FfiConverterTypeSignerError.INSTANCE.Lower(e);
            } catch (Exception e) {
                ret.callStatus.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
                try {
                    ret.callStatus.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
                } catch {
                }
            }
            Marshal.GetDelegateForFunctionPointer<_UniFFILib.UniffiForeignFutureCompleteRustBuffer>(uniffiFutureCallback)(uniffiCallbackData, ret);
        }
    }
}

internal partial class UniffiCallbackInterfaceExternalSigningSigner {
    /// <summary>
    /// The handle is looked up in the ExternalSigningSigner converter's map, not the
    /// ExternalBralatraSigner one, even though the method names and parameters match.
    /// </summary>
    private static void DerivePublicKey(ulong uniffiHandle, RustBuffer path, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new DerivePublicKeyContext { uniffiObject = FfiConverterTypeExternalSigningSigner.INSTANCE.handleMap.Get(uniffiHandle), path = path,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.InvokeAsync();
    }

    /// <summary>
    /// Same capture as the ExternalBralatraSigner SignEcdsa: the message and path buffers plus this
    /// call's completion pointer and data.
    /// </summary>
    private static void SignEcdsa(ulong uniffiHandle, RustBuffer message, RustBuffer path, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new SignEcdsaContext { uniffiObject = FfiConverterTypeExternalSigningSigner.INSTANCE.handleMap.Get(uniffiHandle), message = message, path = path,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.InvokeAsync();
    }

    /// <summary>
    /// Captures message and path for ExternalSigningSigner.SignEcdsaRecoverable.
    /// </summary>
    private static void SignEcdsaRecoverable(ulong uniffiHandle, RustBuffer message, RustBuffer path, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new SignEcdsaRecoverableContext { uniffiObject = FfiConverterTypeExternalSigningSigner.INSTANCE.handleMap.Get(uniffiHandle), message = message, path = path,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.InvokeAsync();
    }

    /// <summary>
    /// Captures the hash and path buffers for ExternalSigningSigner.SignHashSchnorr.
    /// </summary>
    private static void SignHashSchnorr(ulong uniffiHandle, RustBuffer hash, RustBuffer path, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new SignHashSchnorrContext { uniffiObject = FfiConverterTypeExternalSigningSigner.INSTANCE.handleMap.Get(uniffiHandle), hash = hash, path = path,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.InvokeAsync();
    }
}

partial class UniffiCallbackInterfaceCpfpSigner {
    /// <summary>
    /// The whole PSBT arrives in one buffer. The CpfpSigner is found in its own converter's map
    /// before the context starts.
    /// </summary>
    private static void SignPsbt(ulong uniffiHandle, RustBuffer psbtBytes, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new SignPsbtContext { uniffiObject = FfiConverterTypeCpfpSigner.INSTANCE.handleMap.Get(uniffiHandle), psbtBytes = psbtBytes,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.InvokeAsync();
    }
}

partial class UniffiCallbackInterfaceSessionStore {
    /// <summary>
    /// The key buffer is kept raw until the context lifts it as a string. The store is found in the
    /// SessionStore converter's map here, on the calling thread.
    /// </summary>
    private static void GetSession(ulong uniffiHandle, RustBuffer serviceIdentityKey, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new GetSessionContext { uniffiObject = FfiConverterTypeSessionStore.INSTANCE.handleMap.Get(uniffiHandle), serviceIdentityKey = serviceIdentityKey,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.InvokeAsync();
    }

    /// <summary>
    /// Holds one GetSession call's state.
    /// </summary>
    private sealed class GetSessionContext {
        public SessionStore uniffiObject;
        public RustBuffer serviceIdentityKey;
        public nint uniffiFutureCallback;
        public ulong uniffiCallbackData;
        public CancellationTokenSource cts;

        /// <summary>
        /// Same completion scheme as the signer contexts, except that the declared error type is
        /// SessionStoreException.
        /// </summary>
        internal async Task InvokeAsync() {
            var ret = new _UniFFILib.UniffiForeignFutureStructRustBuffer();
            ret.callStatus = new UniffiRustCallStatus();
            try {
                // The key is lifted as a string. The store's task is bounded by this call's token.
                var result = await uniffiObject.GetSession(FfiConverterString.INSTANCE.Lift(serviceIdentityKey)).WaitAsync(cts.Token);
                // The Session converter writes nothing, so the returned buffer carries no session
                // data whatever the store returned.
                ret.returnValue = FfiConverterTypeSession.INSTANCE.Lower(result);
                ret.callStatus.code = UniffiCallbackResponseStatus.SUCCESS;
            } catch (SessionStoreException e) {
                ret.callStatus.code = UniffiCallbackResponseStatus.ERROR;
                ret.callStatus.error_buf = FfiConverterTypeSessionStoreError.INSTANCE.Lower(e);
            } catch (Exception e) {
                ret.callStatus.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
                try {
                    ret.callStatus.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
                } catch {
                }
            }
            Marshal.GetDelegateForFunctionPointer<_UniFFILib.UniffiForeignFutureCompleteRustBuffer>(uniffiFutureCallback)(uniffiCallbackData, ret);
        }
    }

    /// <summary>
    /// Both the key and the session stay as raw buffers until SetSessionContext runs.
    /// </summary>
    private static void SetSession(ulong uniffiHandle, RustBuffer serviceIdentityKey, RustBuffer session, IntPtr uniffiFutureCallback, ulong uniffiCallbackData) {
        _ = new SetSessionContext { uniffiObject = FfiConverterTypeSessionStore.INSTANCE.handleMap.Get(uniffiHandle), serviceIdentityKey = serviceIdentityKey, session = session,
            uniffiFutureCallback = uniffiFutureCallback, uniffiCallbackData = uniffiCallbackData, cts = new CancellationTokenSource() }.InvokeAsync();
    }

    /// <summary>
    /// Holds one SetSession call's state.
    /// </summary>
    private sealed class SetSessionContext {
        public SessionStore uniffiObject;
        public RustBuffer serviceIdentityKey;
        public RustBuffer session;
        public nint uniffiFutureCallback;
        public ulong uniffiCallbackData;
        public CancellationTokenSource cts;

        internal async Task InvokeAsync() {
            // SetSession returns nothing, so this uses the Void future struct, which has a status
            // and no return value.
            var ret = new _UniFFILib.UniffiForeignFutureStructVoid();
            ret.callStatus = new UniffiRustCallStatus();
            try {
                // Lifting the session reads no bytes and always yields a fresh, empty Session. The
                // store is only told that a session exists for that key.
                await uniffiObject.SetSession(FfiConverterString.INSTANCE.Lift(serviceIdentityKey), FfiConverterTypeSession.INSTANCE.Lift(session)).WaitAsync(cts.Token);
                // Success is reported only after the store's task completes within the token's
                // wait.
                ret.callStatus.code = UniffiCallbackResponseStatus.SUCCESS;
            } catch (SessionStoreException e) {
                // A declared store error is serialized with the SessionStore error converter so
                // the native side can rebuild its variant.
                ret.callStatus.code = UniffiCallbackResponseStatus.ERROR;
                ret.callStatus.error_buf = FfiConverterTypeSessionStoreError.INSTANCE.Lower(e);
            } catch (Exception e) {
                // Other failures, including cancellation of the wait, are reported as unexpected
                // with only the exception message.
                ret.callStatus.code = UniffiCallbackResponseStatus.UNEXPECTED_ERROR;
                try {
                    ret.callStatus.error_buf = FfiConverterString.INSTANCE.Lower(e.Message);
                } catch {
                }
            }
            // The Void completion delegate matches the Void struct built above. The struct type
            // and the delegate type must change together.
            Marshal.GetDelegateForFunctionPointer<_UniFFILib.UniffiForeignFutureCompleteVoid>(uniffiFutureCallback)(uniffiCallbackData, ret);
        }
    }
}
