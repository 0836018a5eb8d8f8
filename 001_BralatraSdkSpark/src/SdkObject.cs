/*
 * Wraps one native wallet reference in a managed object and exposes its operations as tasks. Every
 * call goes through CallWithPointer, which raises a shared call counter, hands a fresh clone of
 * the native pointer to the native method and lowers the counter again. The counter starts at 1
 * for the object's own reference, so the handle is freed only after Destroy has run and every call
 * in progress has returned. Async methods pass the returned future handle to
 * _UniFFIAsync.UniffiRustCallAsync with the poll, complete and free functions of the matching
 * result family and a lift step.
 */
using System;
using System.Numerics;
using System.Threading;
using System.Threading.Tasks;

namespace Bralatra.Sdk.Spark {
    /// <summary>
    /// A connected wallet. Same counting and freeing rules as BridgingClient; native errors are
    /// raised as SdkError.
    /// </summary>
    public class BralatraSdk : IDisposable
    {
        /// <summary>
        /// The single native reference this object owns; it is only ever cloned for a call or freed
        /// once when the counter reaches 0.
        /// </summary>
        protected IntPtr pointer;
        /// <summary>
        /// 0 until Destroy first runs, then 1, so the object's own count is dropped at most once
        /// even if Dispose and the finalizer both reach Destroy.
        /// </summary>
        private int _wasDestroyed;
        /// <summary>
        /// 1 for the object's own reference plus one per call in progress. Example: idle is 1 and
        /// one running call makes it 2; if Destroy runs during that call the count falls to 1, and
        /// the call's own decrement then reaches 0 and frees the handle. At 0 the object is dead
        /// and new calls throw.
        /// </summary>
        private long _callCounter = 1;
        public BralatraSdk(IntPtr pointer)
        {
            // No clone is made here: the object takes over the reference it is given, so that same
            // reference must not also be freed elsewhere.
            this.pointer = pointer;
        }

        /// <summary>
        /// Reached only when Dispose was never called, since Dispose suppresses finalization.
        /// </summary>
        ~BralatraSdk()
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
            // The flag, not the counter, decides whether this is the first Destroy; without it a
            // second Destroy would take away a count that belongs to a running call and free the
            // handle under it.
            if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0)
            {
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
            // Compare-and-swap loop: it reads the count, refuses if the object is dead or the
            // count is at its maximum, and retries if another thread changed the count between the
            // read and the swap. A plain increment could raise a count that had already reached 0
            // and freed the handle.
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
            // Whichever decrement reaches 0, here or in Destroy, frees the handle, so the free
            // happens only once.
            if (Interlocked.Decrement(ref _callCounter) == 0)
            {
                FreeRustArcPtr();
            }
        }

        /// <summary>
        /// Runs func on a new native reference from CloneRustArcPtr while the counter keeps the
        /// handle alive. The clone is passed to func and not freed here, so func must give it to a
        /// native call that takes it over. The counter covers only func's synchronous run, which
        /// for async methods is starting the native future, not awaiting it.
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
                // Runs even when cloning or func throws, so a failed call never leaves the count
                // raised.
                DecrementCallCounter();
            }
        }

        /// <summary>
        /// Shared path for methods whose native result is a RustBuffer: start begins the native
        /// call on the cloned pointer and returns a future handle, which is driven with the
        /// rust_buffer poll, complete and free functions and decoded by lift; native errors are
        /// decoded as SdkError.
        /// </summary>
        private Task<T> CallRustBuffer<T>(Func<IntPtr, IntPtr> start, Func<RustBuffer, T> lift) {
            return _UniFFIAsync.UniffiRustCallAsync(
                this.CallWithPointer(start),
                (future, callback, continuation) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_poll_rust_buffer(future, callback, continuation),
                (IntPtr future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_complete_rust_buffer(future, ref status),
                future => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_free_rust_buffer(future),
                lift,
                FfiConverterTypeSdkError.INSTANCE);
        }

        /// <summary>
        /// The wallet's spendable balance, in sats.
        /// </summary>
        public async Task<ulong> GetBalance() {
            // Uses the u64 family rather than CallRustBuffer because the native result is a plain
            // 64-bit number, not a buffer; the three future functions must all match that result
            // type.
            return await _UniFFIAsync.UniffiRustCallAsync(
                this.CallWithPointer(thisPtr => _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_bralatrasdk_get_balance(thisPtr)),
                (future, callback, continuation) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_poll_u64(future, callback, continuation),
                (IntPtr future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_complete_u64(future, ref status),
                future => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_free_u64(future),
                result => FfiConverterUInt64.INSTANCE.Lift(result),
                FfiConverterTypeSdkError.INSTANCE);
        }

        public async Task<StableBalanceState> GetStableBalance() {
            return await CallRustBuffer(
                thisPtr => _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_bralatrasdk_get_stable_balance(thisPtr),
                result => FfiConverterTypeStableBalanceState.INSTANCE.Lift(result));
        }

        /// <summary>
        /// On-chain deposits to the static deposit address that are not in the balance yet: those
        /// still confirming and those whose claim was refused (with its claimError).
        /// </summary>
        public async Task<DepositInfo[]> ListUnclaimedDeposits() {
            return await CallRustBuffer(
                thisPtr => _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_bralatrasdk_list_unclaimed_deposits(thisPtr),
                result => FfiConverterSequenceTypeDepositInfo.INSTANCE.Lift(result));
        }

        /// <summary>
        /// Claims one deposit by hand. A null maxFee applies the wallet's own limit. A fee over the
        /// limit comes back as Deferred with MaxFeeExceeded, and the deposit stays unclaimed.
        /// </summary>
        public async Task<ClaimDepositOutcome> ClaimDeposit(string @txid, uint @vout, MaxFee? @maxFee) {
            // txid is lowered to a buffer, vout goes across as a plain 32-bit value, and maxFee
            // through the optional converter, so null reaches native code as absent.
            return await CallRustBuffer(
                thisPtr => _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_bralatrasdk_claim_deposit(thisPtr,
                    FfiConverterString.INSTANCE.Lower(txid), FfiConverterUInt32.INSTANCE.Lower(vout), FfiConverterOptionalTypeMaxFee.INSTANCE.Lower(maxFee)),
                result => FfiConverterTypeClaimDepositOutcome.INSTANCE.Lift(result));
        }

        public async Task<RecommendedFees> GetRecommendedFees() {
            return await CallRustBuffer(
                thisPtr => _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_bralatrasdk_get_recommended_fees(thisPtr),
                result => FfiConverterTypeRecommendedFees.INSTANCE.Lift(result));
        }

        public async Task<WatchedDepositAddress> GetStaticDepositAddress() {
            return await CallRustBuffer(
                thisPtr => _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_bralatrasdk_get_static_deposit_address(thisPtr),
                result => FfiConverterTypeWatchedDepositAddress.INSTANCE.Lift(result));
        }

        public async Task<CrossChainRoutePair[]> FetchCrossChainRoutes(CrossChainRouteFilter @filter) {
            return await CallRustBuffer(
                thisPtr => _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_bralatrasdk_fetch_cross_chain_routes(thisPtr, FfiConverterTypeCrossChainRouteFilter.INSTANCE.Lower(filter)),
                result => FfiConverterSequenceTypeCrossChainRoutePair.INSTANCE.Lift(result));
        }

        /// <summary>
        /// A quote to receive amount (base units of the route's asset) over one of the routes
        /// FetchCrossChainRoutes gave.
        /// </summary>
        public async Task<CrossChainReceiveInfo> FetchCrossChainReceiveQuote(CrossChainRoutePair @route, BigInteger @amount) {
            // amount is lowered through the u128 converter, so it crosses as a buffer rather than
            // a number.
            return await CallRustBuffer(
                thisPtr => _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_bralatrasdk_fetch_cross_chain_receive_quote(thisPtr,
                    FfiConverterTypeCrossChainRoutePair.INSTANCE.Lower(route), FfiConverterTypeu128.INSTANCE.Lower(amount)),
                result => FfiConverterTypeCrossChainReceiveInfo.INSTANCE.Lift(result));
        }

        /// <summary>
        /// Stops the wallet. Later calls on this object fail with SdkError.
        /// </summary>
        public async Task Disconnect() {
            // Uses the void family with no lift step, so the task carries no value. The managed
            // object and its native handle remain until Destroy or Dispose.
            await _UniFFIAsync.UniffiRustCallAsync(
                this.CallWithPointer(thisPtr => _UniFFILib.uniffi_bralatra_sdk_spark_fn_method_bralatrasdk_disconnect(thisPtr)),
                (future, callback, continuation) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_poll_void(future, callback, continuation),
                (IntPtr future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_complete_void(future, ref status),
                future => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_free_void(future),
                FfiConverterTypeSdkError.INSTANCE);
        }

        /// <summary>
        /// Shaped for _UniffiHelpers.RustCall; releases this object's own native reference and is
        /// reached only when the counter hits 0.
        /// </summary>
        private void FreePointerFunc(ref UniffiRustCallStatus status)
        {
            _UniFFILib.uniffi_bralatra_sdk_spark_fn_free_bralatrasdk(pointer, ref status);
        }

        /// <summary>
        /// Shaped for _UniffiHelpers.RustCall; returns a new native reference to the same wallet
        /// for CallWithPointer to hand on.
        /// </summary>
        private IntPtr ClonePointerFunc(ref UniffiRustCallStatus status)
        {
            return _UniFFILib.uniffi_bralatra_sdk_spark_fn_clone_bralatrasdk(pointer, ref status);
        }
    }

    /// <summary>
    /// Moves a wallet across the boundary as its raw native pointer, taking a fixed 8 bytes inside
    /// a buffer.
    /// </summary>
    class FfiConverterTypeBralatraSdk: FfiConverter<BralatraSdk, IntPtr> {
        public static FfiConverterTypeBralatraSdk INSTANCE = new FfiConverterTypeBralatraSdk();

        public override IntPtr Lower(BralatraSdk value)
        {
            // Each Lower makes a new native reference and gives it away to the receiver, while the
            // managed object keeps its own.
            return value.CallWithPointer(thisPtr => thisPtr);
        }

        public override BralatraSdk Lift(IntPtr value)
        {
            // Wraps the pointer without cloning: the new object owns the reference it was given,
            // with its counter at 1.
            return new BralatraSdk(value);
        }

        public override BralatraSdk Read(BigEndianStream stream)
        {
            return Lift(new IntPtr(stream.ReadLong()));
        }

        public override int AllocationSize(BralatraSdk value)
        {
            return 8;
        }

        public override void Write(BralatraSdk value, BigEndianStream stream)
        {
            stream.WriteLong(Lower(value).ToInt64());
        }
    }

    /// <summary>
    /// The library's top-level functions.
    /// </summary>
    public static class BralatraSdkSparkMethods {
        /// <summary>
        /// Connects the wallet kept in storageDir (one wallet per directory).
        /// </summary>
        public static async Task<BralatraSdk> Connect(Config @config, Seed @seed, string @storageDir) {
            // The native connect call starts a future straight away from the three lowered
            // buffers; the pointer family is used because the result is a native object, which
            // Lift wraps in a new BralatraSdk that owns it.
            return await _UniFFIAsync.UniffiRustCallAsync(
                _UniFFILib.uniffi_bralatra_sdk_spark_fn_func_connect(
                    FfiConverterTypeConfig.INSTANCE.Lower(config),
                    FfiConverterTypeSeed.INSTANCE.Lower(seed),
                    FfiConverterString.INSTANCE.Lower(storageDir)),
                (future, callback, continuation) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_poll_pointer(future, callback, continuation),
                (IntPtr future, ref UniffiRustCallStatus status) => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_complete_pointer(future, ref status),
                future => _UniFFILib.ffi_bralatra_sdk_spark_rust_future_free_pointer(future),
                result => FfiConverterTypeBralatraSdk.INSTANCE.Lift(result),
                FfiConverterTypeSdkError.INSTANCE);
        }

        /// <summary>
        /// Hands the SDK the logger its log lines go to, replacing any earlier one.
        /// </summary>
        public static void InitLogging(Logger @logger) {
            // Synchronous call: the native side reports failure through _status, which
            // RustCallWithError turns into an SdkError. The logger crosses as a pointer.
            _UniffiHelpers.RustCallWithError(FfiConverterTypeSdkError.INSTANCE, (ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_bralatra_sdk_spark_fn_func_init_logging(FfiConverterTypeLogger.INSTANCE.Lower(logger), ref _status));
        }
    }
}
