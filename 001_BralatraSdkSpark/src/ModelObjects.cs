/*
 * Wraps a native PasskeyLabels handle and decides when it may be freed. A counter starts at 1 for
 * the object's own reference, and each CallWithPointer adds one while it runs. Destroy removes the
 * owner's share once, and whichever decrement reaches zero frees the pointer, so disposing during
 * a call waits until that call returns.
 */
using System;
using System.Threading;

namespace Bralatra.Sdk.Spark {
    /// <summary>
    /// Owns one reference to a native PasskeyLabels object. It is freed once Destroy has run and
    /// no call is in flight.
    /// </summary>
    public class PasskeyLabels : IDisposable {
        protected IntPtr pointer;
        /// <summary>
        /// Holds 0 or 1; the compare-exchange in Destroy lets only the first of Dispose, an
        /// explicit Destroy or the finalizer drop the owner's count.
        /// </summary>
        private int _wasDestroyed;
        private long _callCounter = 1;

        public PasskeyLabels(IntPtr pointer) {
            this.pointer = pointer;
        }

        ~PasskeyLabels() {
            Destroy();
        }

        protected void FreeRustArcPtr() {
            _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_bralatra_sdk_spark_fn_free_passkeylabels(pointer, ref _status)
            );
        }

        protected IntPtr CloneRustArcPtr() {
            return _UniffiHelpers.RustCall((ref UniffiRustCallStatus _status) =>
                _UniFFILib.uniffi_bralatra_sdk_spark_fn_clone_passkeylabels(pointer, ref _status)
            );
        }

        public void Destroy() {
            // Example: the counter is 2 while a call runs; Destroy drops it to 1, and the call's
            // finally drops it to 0 and frees.
            if (Interlocked.CompareExchange(ref _wasDestroyed, 1, 0) == 0 && Interlocked.Decrement(ref _callCounter) == 0) {
                FreeRustArcPtr();
            }
        }

        public void Dispose() {
            Destroy();
            GC.SuppressFinalize(this);
        }

        private void IncrementCallCounter() {
            long _prev;
            do {
                _prev = Interlocked.Read(ref _callCounter);
                // Zero means the pointer is already freed, so no new call may start; the loop
                // retries only when another thread changed the counter in between.
                if (_prev == 0) {
                    throw new ObjectDisposedException($"'{GetType().Name}' object has already been destroyed");
                }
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

        /// <summary>
        /// The counter is raised before the clone so the pointer cannot be freed while it is being
        /// cloned, and the finally lowers it even if func throws.
        /// </summary>
        internal T CallWithPointer<T>(Func<IntPtr, T> func) {
            IncrementCallCounter();
            try {
                // Native code gets its own clone of the pointer.
                return func(CloneRustArcPtr());
            } finally {
                DecrementCallCounter();
            }
        }
    }
}
