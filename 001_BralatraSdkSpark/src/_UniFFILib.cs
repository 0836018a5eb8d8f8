// The native library's entry points, and the delegates and structs that cross into it.

#nullable enable

using System;
using System.Runtime.InteropServices;

namespace Bralatra.Sdk.Spark;

/// <summary>
/// Holds every native entry point and the delegate and struct types that cross into native code; it
/// keeps no state, and all its entry points are static.
/// </summary>
class _UniFFILib {
    /// <summary>
    /// Every DllImport below names this library. The runtime resolves it on the first call into any
    /// entry point, so a missing library shows up at that call, not at startup.
    /// </summary>
    const string LibraryName = "bralatra_sdk_spark";

    // Called by the native side when a polled future may have made progress.
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiRustFutureContinuationCallback(IntPtr data, sbyte pollResult);

    /// <summary>
    /// Goes in each vtable's uniffiFree slot; native code calls it with the handle of a foreign
    /// object it no longer needs, so the managed side can release whatever it holds for that
    /// handle.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceFree(ulong handle);

    /// <summary>
    /// Completion callback for a foreign async method that returns a buffer: the managed
    /// implementation calls it with the callbackData it was given and a struct holding the result
    /// and the call status.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteRustBuffer(ulong callbackData, UniffiForeignFutureStructRustBuffer result);

    /// <summary>
    /// Same as the buffer form, for a single signed-byte result.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteI8(ulong callbackData, UniffiForeignFutureStructI8 result);

    /// <summary>
    /// For foreign async methods with no return value, so only the call status is reported.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiForeignFutureCompleteVoid(ulong callbackData, UniffiForeignFutureStructVoid result);

    /// <summary>
    /// Passed by value, so the field order returnValue then callStatus must stay as it is; native
    /// code reads the fields by position.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureStructRustBuffer {
        public RustBuffer returnValue;
        public UniffiRustCallStatus callStatus;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureStructI8 {
        public sbyte returnValue;
        public UniffiRustCallStatus callStatus;
    }

    /// <summary>
    /// Has only the status, matching the void completion callback above.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiForeignFutureStructVoid {
        public UniffiRustCallStatus callStatus;
    }

    /// <summary>
    /// PrfProvider slot deriveSeeds. It gets the request as a buffer, and the implementation
    /// answers later by calling uniffiFutureCallback with uniffiCallbackData passed back unchanged;
    /// every delegate below with these two trailing parameters follows the same pattern.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfacePrfProviderMethod0(ulong uniffiHandle, RustBuffer request, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    /// <summary>
    /// isSupported takes nothing besides the handle.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfacePrfProviderMethod1(ulong uniffiHandle, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    /// <summary>
    /// createPasskey gets excludeCredentials and salts as two separate buffers, in that order.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfacePrfProviderMethod2(ulong uniffiHandle, RustBuffer excludeCredentials, RustBuffer salts, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    /// <summary>
    /// checkDomainAssociation, the last PrfProvider method before uniffiFree.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfacePrfProviderMethod3(ulong uniffiHandle, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    /// <summary>
    /// Numbering follows the slot order in UniffiVTableCallbackInterfaceExternalSparkSigner:
    /// Method0 is getIdentityPublicKey, which takes only the handle.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalSparkSignerMethod0(ulong uniffiHandle, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    /// <summary>
    /// getPublicKeyForLeaf, with the leaf id as a buffer.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalSparkSignerMethod1(ulong uniffiHandle, RustBuffer leafId, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    /// <summary>
    /// isRemote is synchronous: instead of a future callback it writes its answer through
    /// uniffiOutReturn and reports failure in _uniffi_out_err before returning, so native code
    /// waits for it.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalSparkSignerMethod2(ulong uniffiHandle, IntPtr uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// supportsAdaptorV2 is synchronous in the same way as isRemote.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalSparkSignerMethod3(ulong uniffiHandle, IntPtr uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// getStaticDepositPublicKey takes its index as a plain 32-bit value, not a buffer.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalSparkSignerMethod4(ulong uniffiHandle, uint index, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    /// <summary>
    /// signAuthenticationChallenge, with the challenge as a buffer.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalSparkSignerMethod5(ulong uniffiHandle, RustBuffer challenge, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    /// <summary>
    /// signMessage, with the message as a buffer.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalSparkSignerMethod6(ulong uniffiHandle, RustBuffer message, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    /// <summary>
    /// signLeafRefundSpend gets two buffers, leafId and then sighash; swapping them would still
    /// match the signature, so only the order shows which is which.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalSparkSignerMethod7(ulong uniffiHandle, RustBuffer leafId, RustBuffer sighash, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    /// <summary>
    /// signFrost gets all of its jobs in one buffer.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalSparkSignerMethod8(ulong uniffiHandle, RustBuffer jobs, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    /// <summary>
    /// Methods 9 to 19 share one shape, a single request buffer plus the future callback, so only
    /// the slot tells them apart: Method9 belongs in prepareTransfer, and so on in field order up
    /// to Method19 in prepareStaticDepositClaim.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalSparkSignerMethod9(ulong uniffiHandle, RustBuffer request, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalSparkSignerMethod10(ulong uniffiHandle, RustBuffer request, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    /// <summary>
    /// Method11 is prepareLightningReceive.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalSparkSignerMethod11(ulong uniffiHandle, RustBuffer request, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalSparkSignerMethod12(ulong uniffiHandle, RustBuffer request, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    /// <summary>
    /// Method13 is startStaticDepositRefund, and Method14 below is signStaticDepositRefund.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalSparkSignerMethod13(ulong uniffiHandle, RustBuffer request, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalSparkSignerMethod14(ulong uniffiHandle, RustBuffer request, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    /// <summary>
    /// Method15 and Method16 are startWatchtowerExitRecovery and signWatchtowerExitRecovery.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalSparkSignerMethod15(ulong uniffiHandle, RustBuffer request, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalSparkSignerMethod16(ulong uniffiHandle, RustBuffer request, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    /// <summary>
    /// Method17 is signSparkInvoice.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalSparkSignerMethod17(ulong uniffiHandle, RustBuffer request, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalSparkSignerMethod18(ulong uniffiHandle, RustBuffer request, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    /// <summary>
    /// Method19 is prepareStaticDepositClaim, the last ExternalSparkSigner slot before uniffiFree.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalSparkSignerMethod19(ulong uniffiHandle, RustBuffer request, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    /// <summary>
    /// Slots follow UniffiVTableCallbackInterfaceExternalBralatraSigner: Method0 is
    /// derivePublicKey, which gets only the derivation path.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalBralatraSignerMethod0(ulong uniffiHandle, RustBuffer path, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    /// <summary>
    /// Methods 1 to 4 (signEcdsa, signEcdsaRecoverable, encryptEcies, decryptEcies) all take the
    /// message first and the path second, and differ only by slot.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalBralatraSignerMethod1(ulong uniffiHandle, RustBuffer message, RustBuffer path, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalBralatraSignerMethod2(ulong uniffiHandle, RustBuffer message, RustBuffer path, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalBralatraSignerMethod3(ulong uniffiHandle, RustBuffer message, RustBuffer path, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalBralatraSignerMethod4(ulong uniffiHandle, RustBuffer message, RustBuffer path, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    /// <summary>
    /// signHashSchnorr gets a hash rather than a message, still ahead of the path.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalBralatraSignerMethod5(ulong uniffiHandle, RustBuffer hash, RustBuffer path, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    /// <summary>
    /// hmacSha256, the last slot before uniffiFree.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalBralatraSignerMethod6(ulong uniffiHandle, RustBuffer message, RustBuffer path, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    /// <summary>
    /// ExternalSigningSigner has four slots: derivePublicKey, signEcdsa, signEcdsaRecoverable and
    /// signHashSchnorr, each shaped like the ExternalBralatraSigner delegate of the same name.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalSigningSignerMethod0(ulong uniffiHandle, RustBuffer path, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalSigningSignerMethod1(ulong uniffiHandle, RustBuffer message, RustBuffer path, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalSigningSignerMethod2(ulong uniffiHandle, RustBuffer message, RustBuffer path, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceExternalSigningSignerMethod3(ulong uniffiHandle, RustBuffer hash, RustBuffer path, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    /// <summary>
    /// signPsbt, the only CpfpSigner method; the PSBT arrives as a raw byte buffer.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceCpfpSignerMethod0(ulong uniffiHandle, RustBuffer psbtBytes, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    /// <summary>
    /// getSession, looked up by serviceIdentityKey.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceSessionStoreMethod0(ulong uniffiHandle, RustBuffer serviceIdentityKey, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    /// <summary>
    /// setSession takes the key and then the session, both as buffers.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceSessionStoreMethod1(ulong uniffiHandle, RustBuffer serviceIdentityKey, RustBuffer session, IntPtr uniffiFutureCallback, ulong uniffiCallbackData);

    /// <summary>
    /// log, the Logger's only method, is synchronous, so the native thread that logged waits until
    /// the implementation returns.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void UniffiCallbackInterfaceLoggerMethod0(ulong uniffiHandle, RustBuffer entry, IntPtr uniffiOutReturn, ref UniffiRustCallStatus _uniffi_out_err);

    // The native layout: one function pointer per method, in method order, then uniffiFree.
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfacePrfProvider {
        /// <summary>
        /// Each slot holds a pointer to a delegate of the matching type: deriveSeeds Method0,
        /// isSupported Method1, createPasskey Method2, checkDomainAssociation Method3. A delegate
        /// passed to native code as a pointer must stay reachable for as long as native code may
        /// call it.
        /// </summary>
        public IntPtr deriveSeeds;
        public IntPtr isSupported;
        public IntPtr createPasskey;
        public IntPtr checkDomainAssociation;
        /// <summary>
        /// Takes a UniffiCallbackInterfaceFree pointer, as does every uniffiFree slot below.
        /// </summary>
        public IntPtr uniffiFree;
    }

    // The native layout: one function pointer per method, in method order, then uniffiFree.
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceExternalSparkSigner {
        /// <summary>
        /// Slot n takes ExternalSparkSignerMethod n; isRemote and supportsAdaptorV2 are the two
        /// synchronous ones.
        /// </summary>
        public IntPtr getIdentityPublicKey;
        public IntPtr getPublicKeyForLeaf;
        public IntPtr isRemote;
        public IntPtr supportsAdaptorV2;
        public IntPtr getStaticDepositPublicKey;
        public IntPtr signAuthenticationChallenge;
        public IntPtr signMessage;
        public IntPtr signLeafRefundSpend;
        public IntPtr signFrost;
        public IntPtr prepareTransfer;
        public IntPtr prepareClaim;
        public IntPtr prepareLightningReceive;
        public IntPtr prepareStaticDeposit;
        public IntPtr startStaticDepositRefund;
        public IntPtr signStaticDepositRefund;
        public IntPtr startWatchtowerExitRecovery;
        public IntPtr signWatchtowerExitRecovery;
        public IntPtr signSparkInvoice;
        public IntPtr prepareTokenTransaction;
        public IntPtr prepareStaticDepositClaim;
        public IntPtr uniffiFree;
    }

    // The native layout: one function pointer per method, in method order, then uniffiFree.
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceExternalBralatraSigner {
        /// <summary>
        /// Slot n takes ExternalBralatraSignerMethod n, from derivePublicKey as Method0 to
        /// hmacSha256 as Method6.
        /// </summary>
        public IntPtr derivePublicKey;
        public IntPtr signEcdsa;
        public IntPtr signEcdsaRecoverable;
        public IntPtr encryptEcies;
        public IntPtr decryptEcies;
        public IntPtr signHashSchnorr;
        public IntPtr hmacSha256;
        public IntPtr uniffiFree;
    }

    // The native layout: one function pointer per method, in method order, then uniffiFree.
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceExternalSigningSigner {
        /// <summary>
        /// Slot n takes ExternalSigningSignerMethod n.
        /// </summary>
        public IntPtr derivePublicKey;
        public IntPtr signEcdsa;
        public IntPtr signEcdsaRecoverable;
        public IntPtr signHashSchnorr;
        public IntPtr uniffiFree;
    }

    // The native layout: one function pointer per method, in method order, then uniffiFree.
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceCpfpSigner {
        public IntPtr signPsbt;
        public IntPtr uniffiFree;
    }

    // The native layout: one function pointer per method, in method order, then uniffiFree.
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceSessionStore {
        /// <summary>
        /// getSession takes SessionStoreMethod0 and setSession takes Method1.
        /// </summary>
        public IntPtr getSession;
        public IntPtr setSession;
        public IntPtr uniffiFree;
    }

    // The native layout: one function pointer per method, in method order, then uniffiFree.
    [StructLayout(LayoutKind.Sequential)]
    public struct UniffiVTableCallbackInterfaceLogger {
        /// <summary>
        /// Takes LoggerMethod0, the synchronous log delegate.
        /// </summary>
        public IntPtr log;
        public IntPtr uniffiFree;
    }

    /// <summary>
    /// Allocates a buffer in native memory, which the garbage collector does not track; it must be
    /// released with the matching free below.
    /// </summary>
    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern RustBuffer ffi_bralatra_sdk_spark_rustbuffer_alloc(ulong size, ref UniffiRustCallStatus _uniffi_out_err);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_bralatra_sdk_spark_rustbuffer_free(RustBuffer buf, ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// Future functions come in families by result type (rust_buffer, i8, void, u64, pointer): poll
    /// registers callback and callbackData to be told when the future may have made progress,
    /// complete takes the result and fills the status, and free releases the handle. The three used
    /// on one future must come from the same family.
    /// </summary>
    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_bralatra_sdk_spark_rust_future_poll_rust_buffer(IntPtr handle, IntPtr callback, IntPtr callbackData);

    /// <summary>
    /// An async method's error comes out here in _uniffi_out_err, not at the call that started it.
    /// </summary>
    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern RustBuffer ffi_bralatra_sdk_spark_rust_future_complete_rust_buffer(IntPtr handle, ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// Releases the future handle, after which it is no longer polled or completed.
    /// </summary>
    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_bralatra_sdk_spark_rust_future_free_rust_buffer(IntPtr handle);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_bralatra_sdk_spark_rust_future_poll_i8(IntPtr handle, IntPtr callback, IntPtr callbackData);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern sbyte ffi_bralatra_sdk_spark_rust_future_complete_i8(IntPtr handle, ref UniffiRustCallStatus _uniffi_out_err);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_bralatra_sdk_spark_rust_future_free_i8(IntPtr handle);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_bralatra_sdk_spark_rust_future_poll_void(IntPtr handle, IntPtr callback, IntPtr callbackData);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_bralatra_sdk_spark_rust_future_complete_void(IntPtr handle, ref UniffiRustCallStatus _uniffi_out_err);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_bralatra_sdk_spark_rust_future_free_void(IntPtr handle);

    /// <summary>
    /// Each clone returns a new reference to the same native object and each free drops one;
    /// BralatraSdk's CallWithPointer and Destroy show the balance, cloning for each call and
    /// freeing its own reference once.
    /// </summary>
    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_clone_bridgingclient(IntPtr ptr, ref UniffiRustCallStatus _uniffi_out_err);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void uniffi_bralatra_sdk_spark_fn_free_bridgingclient(IntPtr ptr, ref UniffiRustCallStatus _uniffi_out_err);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_clone_cpfpsigner(IntPtr ptr, ref UniffiRustCallStatus _uniffi_out_err);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void uniffi_bralatra_sdk_spark_fn_free_cpfpsigner(IntPtr ptr, ref UniffiRustCallStatus _uniffi_out_err);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_clone_externalbreezsigner(IntPtr ptr, ref UniffiRustCallStatus _uniffi_out_err);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void uniffi_bralatra_sdk_spark_fn_free_externalbreezsigner(IntPtr ptr, ref UniffiRustCallStatus _uniffi_out_err);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_clone_externalsigningsigner(IntPtr ptr, ref UniffiRustCallStatus _uniffi_out_err);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void uniffi_bralatra_sdk_spark_fn_free_externalsigningsigner(IntPtr ptr, ref UniffiRustCallStatus _uniffi_out_err);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_clone_passkeylabels(IntPtr ptr, ref UniffiRustCallStatus _uniffi_out_err);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void uniffi_bralatra_sdk_spark_fn_free_passkeylabels(IntPtr ptr, ref UniffiRustCallStatus _uniffi_out_err);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_clone_prfprovider(IntPtr ptr, ref UniffiRustCallStatus _uniffi_out_err);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void uniffi_bralatra_sdk_spark_fn_free_prfprovider(IntPtr ptr, ref UniffiRustCallStatus _uniffi_out_err);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_clone_resolvedstores(IntPtr ptr, ref UniffiRustCallStatus _uniffi_out_err);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void uniffi_bralatra_sdk_spark_fn_free_resolvedstores(IntPtr ptr, ref UniffiRustCallStatus _uniffi_out_err);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_clone_sdkcontext(IntPtr ptr, ref UniffiRustCallStatus _uniffi_out_err);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void uniffi_bralatra_sdk_spark_fn_free_sdkcontext(IntPtr ptr, ref UniffiRustCallStatus _uniffi_out_err);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_clone_sessionstore(IntPtr ptr, ref UniffiRustCallStatus _uniffi_out_err);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void uniffi_bralatra_sdk_spark_fn_free_sessionstore(IntPtr ptr, ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// Hands native code the address of a filled vtable struct for one callback interface. Only the
    /// address crosses, so the struct must stay in place and alive while native code may call
    /// through it.
    /// </summary>
    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void uniffi_bralatra_sdk_spark_fn_init_callback_vtable_cpfpsigner(IntPtr vtable);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void uniffi_bralatra_sdk_spark_fn_init_callback_vtable_externalbreezsigner(IntPtr vtable);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void uniffi_bralatra_sdk_spark_fn_init_callback_vtable_externalsigningsigner(IntPtr vtable);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void uniffi_bralatra_sdk_spark_fn_init_callback_vtable_externalsparksigner(IntPtr vtable);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void uniffi_bralatra_sdk_spark_fn_init_callback_vtable_prfprovider(IntPtr vtable);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void uniffi_bralatra_sdk_spark_fn_init_callback_vtable_sessionstore(IntPtr vtable);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void uniffi_bralatra_sdk_spark_fn_init_callback_vtable_logger(IntPtr vtable);

    /// <summary>
    /// Method entries take the object pointer first, which CallWithPointer supplies as a fresh
    /// clone, then each argument lowered to a buffer, and return a future handle. They have no
    /// status parameter, so their errors arrive only through the future's complete call.
    /// </summary>
    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_bridgingclient_bridge_from_cash_app(IntPtr ptr, RustBuffer request);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_bridgingclient_bridge_to_cash_app(IntPtr ptr, RustBuffer request);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_bridgingclient_create_bridge(IntPtr ptr, RustBuffer request);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_bridgingclient_get_bridge_status(IntPtr ptr, RustBuffer request);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_bridgingclient_get_routes(IntPtr ptr, RustBuffer request);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_cpfpsigner_sign_psbt(IntPtr ptr, RustBuffer psbtBytes);

    /// <summary>
    /// The callback interfaces can also be called from this side through these entries; each takes
    /// the same arguments as the matching vtable delegate, minus the handle and the future
    /// callback.
    /// </summary>
    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_externalbreezsigner_derive_public_key(IntPtr ptr, RustBuffer path);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_externalbreezsigner_sign_ecdsa(IntPtr ptr, RustBuffer message, RustBuffer path);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_externalbreezsigner_sign_ecdsa_recoverable(IntPtr ptr, RustBuffer message, RustBuffer path);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_externalbreezsigner_encrypt_ecies(IntPtr ptr, RustBuffer message, RustBuffer path);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_externalbreezsigner_decrypt_ecies(IntPtr ptr, RustBuffer message, RustBuffer path);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_externalbreezsigner_sign_hash_schnorr(IntPtr ptr, RustBuffer hash, RustBuffer path);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_externalbreezsigner_hmac_sha256(IntPtr ptr, RustBuffer message, RustBuffer path);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_externalsigningsigner_derive_public_key(IntPtr ptr, RustBuffer path);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_externalsigningsigner_sign_ecdsa(IntPtr ptr, RustBuffer message, RustBuffer path);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_externalsigningsigner_sign_ecdsa_recoverable(IntPtr ptr, RustBuffer message, RustBuffer path);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_externalsigningsigner_sign_hash_schnorr(IntPtr ptr, RustBuffer hash, RustBuffer path);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_prfprovider_derive_seeds(IntPtr ptr, RustBuffer request);

    /// <summary>
    /// is_supported and check_domain_association take only the object pointer.
    /// </summary>
    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_prfprovider_is_supported(IntPtr ptr);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_prfprovider_check_domain_association(IntPtr ptr);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_prfprovider_create_passkey(IntPtr ptr, RustBuffer excludeCredentials, RustBuffer salts);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_sessionstore_get_session(IntPtr ptr, RustBuffer serviceIdentityKey);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_sessionstore_set_session(IntPtr ptr, RustBuffer serviceIdentityKey, RustBuffer session);

    /// <summary>
    /// The u64 family drives GetBalance's future.
    /// </summary>
    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_bralatra_sdk_spark_rust_future_poll_u64(IntPtr handle, IntPtr callback, IntPtr callbackData);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern ulong ffi_bralatra_sdk_spark_rust_future_complete_u64(IntPtr handle, ref UniffiRustCallStatus _uniffi_out_err);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_bralatra_sdk_spark_rust_future_free_u64(IntPtr handle);

    /// <summary>
    /// The pointer family drives Connect's future, whose result is a new native object.
    /// </summary>
    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_bralatra_sdk_spark_rust_future_poll_pointer(IntPtr handle, IntPtr callback, IntPtr callbackData);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr ffi_bralatra_sdk_spark_rust_future_complete_pointer(IntPtr handle, ref UniffiRustCallStatus _uniffi_out_err);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ffi_bralatra_sdk_spark_rust_future_free_pointer(IntPtr handle);

    /// <summary>
    /// Behind BralatraSdk's ClonePointerFunc and FreePointerFunc.
    /// </summary>
    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_clone_bralatrasdk(IntPtr ptr, ref UniffiRustCallStatus _uniffi_out_err);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void uniffi_bralatra_sdk_spark_fn_free_bralatrasdk(IntPtr ptr, ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// Three buffers in and a future handle out; the config, seed and storage directory are all
    /// lowered to buffers before the call.
    /// </summary>
    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_func_connect(RustBuffer config, RustBuffer seed, RustBuffer storageDir);

    /// <summary>
    /// Synchronous, unlike the method entries, so it takes a status argument; the logger goes in as
    /// a pointer.
    /// </summary>
    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void uniffi_bralatra_sdk_spark_fn_func_init_logging(IntPtr logger, ref UniffiRustCallStatus _uniffi_out_err);

    /// <summary>
    /// Each bralatrasdk method entry starts its work and returns a future handle at once. The
    /// family used to drive that future must match its result: u64 for get_balance, void for
    /// disconnect, rust_buffer for the rest.
    /// </summary>
    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_bralatrasdk_get_balance(IntPtr ptr);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_bralatrasdk_get_stable_balance(IntPtr ptr);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_bralatrasdk_list_unclaimed_deposits(IntPtr ptr);

    /// <summary>
    /// vout is the only argument passed as a plain number; txid and maxFee cross as buffers.
    /// </summary>
    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_bralatrasdk_claim_deposit(IntPtr ptr, RustBuffer txid, uint vout, RustBuffer maxFee);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_bralatrasdk_get_recommended_fees(IntPtr ptr);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_bralatrasdk_get_static_deposit_address(IntPtr ptr);

    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_bralatrasdk_fetch_cross_chain_routes(IntPtr ptr, RustBuffer filter);

    /// <summary>
    /// amount crosses as a buffer made by the u128 converter, not as a number.
    /// </summary>
    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_bralatrasdk_fetch_cross_chain_receive_quote(IntPtr ptr, RustBuffer route, RustBuffer amount);

    /// <summary>
    /// Driven with the void family, since it returns nothing.
    /// </summary>
    [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr uniffi_bralatra_sdk_spark_fn_method_bralatrasdk_disconnect(IntPtr ptr);

}
