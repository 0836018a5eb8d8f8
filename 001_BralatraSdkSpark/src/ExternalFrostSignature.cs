/*
 * Carries a signature's raw bytes across the native boundary. The shared converter reads, sizes
 * and writes the record by handing its one field to the byte-array converter, so its wire form
 * matches that of the bare array.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Bralatra.Sdk.Spark;

namespace Bralatra.Sdk.Spark {
    /// <summary>
    /// Record equality compares the bytes field by array reference, not by content.
    /// </summary>
    public record ExternalFrostSignature(
        byte[] bytes
    ) {
    }

    internal class FfiConverterTypeExternalFrostSignature : FfiConverterRustBuffer<ExternalFrostSignature> {
        public static FfiConverterTypeExternalFrostSignature INSTANCE = new FfiConverterTypeExternalFrostSignature();

        public override ExternalFrostSignature Read(BigEndianStream stream) {
            return new ExternalFrostSignature(
                FfiConverterByteArray.INSTANCE.Read(stream)
            );
        }

        public override int AllocationSize(ExternalFrostSignature value) {
            return FfiConverterByteArray.INSTANCE.AllocationSize(value.bytes);
        }

        public override void Write(ExternalFrostSignature value, BigEndianStream stream) {
            FfiConverterByteArray.INSTANCE.Write(value.bytes, stream);
        }
    }
}
