/*
 * Pairs an operator's identifier with an encrypted package and converts the pair for the native
 * boundary, identifier first and package bytes second. The identifier goes through its own
 * converter's INSTANCE, which in turn hands its bytes to the byte-array converter.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Bralatra.Sdk.Spark;

namespace Bralatra.Sdk.Spark {
    public record ExternalOperatorPackage(
        ExternalIdentifier operatorIdentifier,
        byte[] encryptedPackage
    ) {
    }

    internal class FfiConverterTypeExternalOperatorPackage : FfiConverterRustBuffer<ExternalOperatorPackage> {
        public static FfiConverterTypeExternalOperatorPackage INSTANCE = new FfiConverterTypeExternalOperatorPackage();

        public override ExternalOperatorPackage Read(BigEndianStream stream) {
            return new ExternalOperatorPackage(
                FfiConverterTypeExternalIdentifier.INSTANCE.Read(stream),
                FfiConverterByteArray.INSTANCE.Read(stream)
            );
        }

        public override int AllocationSize(ExternalOperatorPackage value) {
            return FfiConverterTypeExternalIdentifier.INSTANCE.AllocationSize(value.operatorIdentifier)
                + FfiConverterByteArray.INSTANCE.AllocationSize(value.encryptedPackage);
        }

        /// <summary>
        /// Write must emit the fields in the same order Read consumes them, or the package bytes
        /// would be parsed as the identifier.
        /// </summary>
        public override void Write(ExternalOperatorPackage value, BigEndianStream stream) {
            FfiConverterTypeExternalIdentifier.INSTANCE.Write(value.operatorIdentifier, stream);
            FfiConverterByteArray.INSTANCE.Write(value.encryptedPackage, stream);
        }
    }
}
