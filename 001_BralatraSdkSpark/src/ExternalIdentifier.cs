/*
 * Wraps an identifier's bytes in a record and converts it for the native boundary, passing the
 * bytes field straight to the byte-array converter at every step. The operator package and
 * operator recipient records embed this type and serialize it through its INSTANCE.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Bralatra.Sdk.Spark;

namespace Bralatra.Sdk.Spark {
    public record ExternalIdentifier(
        byte[] bytes
    ) {
    }

    internal class FfiConverterTypeExternalIdentifier : FfiConverterRustBuffer<ExternalIdentifier> {
        public static FfiConverterTypeExternalIdentifier INSTANCE = new FfiConverterTypeExternalIdentifier();

        public override ExternalIdentifier Read(BigEndianStream stream) {
            return new ExternalIdentifier(
                FfiConverterByteArray.INSTANCE.Read(stream)
            );
        }

        public override int AllocationSize(ExternalIdentifier value) {
            return FfiConverterByteArray.INSTANCE.AllocationSize(value.bytes);
        }

        public override void Write(ExternalIdentifier value, BigEndianStream stream) {
            FfiConverterByteArray.INSTANCE.Write(value.bytes, stream);
        }
    }
}
