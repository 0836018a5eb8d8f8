/*
 * Carries a signature share across the native boundary. The record holds only bytes, and the
 * converter's Read, AllocationSize and Write each hand them to the byte-array converter, so the
 * share has the same wire form as a plain byte array.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Bralatra.Sdk.Spark;

namespace Bralatra.Sdk.Spark {
    public record ExternalFrostSignatureShare(
        byte[] bytes
    ) {
    }

    internal class FfiConverterTypeExternalFrostSignatureShare : FfiConverterRustBuffer<ExternalFrostSignatureShare> {
        public static FfiConverterTypeExternalFrostSignatureShare INSTANCE = new FfiConverterTypeExternalFrostSignatureShare();

        /// <summary>
        /// Read takes one byte-array value from the stream, so a caller can read the next field
        /// straight after it.
        /// </summary>
        public override ExternalFrostSignatureShare Read(BigEndianStream stream) {
            return new ExternalFrostSignatureShare(
                FfiConverterByteArray.INSTANCE.Read(stream)
            );
        }

        public override int AllocationSize(ExternalFrostSignatureShare value) {
            return FfiConverterByteArray.INSTANCE.AllocationSize(value.bytes);
        }

        public override void Write(ExternalFrostSignatureShare value, BigEndianStream stream) {
            FfiConverterByteArray.INSTANCE.Write(value.bytes, stream);
        }
    }
}
