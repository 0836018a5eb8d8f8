/*
 * Describes an operator recipient by numeric id, identifier and public key, and converts it field
 * by field in that order. It combines the 64-bit integer, identifier and byte-array converters.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Bralatra.Sdk.Spark;

namespace Bralatra.Sdk.Spark {
    public record ExternalOperatorRecipient(
        ulong id,
        ExternalIdentifier identifier,
        byte[] publicKey
    ) {
    }

    internal class FfiConverterTypeExternalOperatorRecipient : FfiConverterRustBuffer<ExternalOperatorRecipient> {
        public static FfiConverterTypeExternalOperatorRecipient INSTANCE = new FfiConverterTypeExternalOperatorRecipient();

        /// <summary>
        /// The arguments are read left to right: the ulong first, then the identifier, then the key
        /// bytes, matching the order Write uses.
        /// </summary>
        public override ExternalOperatorRecipient Read(BigEndianStream stream) {
            return new ExternalOperatorRecipient(
                FfiConverterUInt64.INSTANCE.Read(stream),
                FfiConverterTypeExternalIdentifier.INSTANCE.Read(stream),
                FfiConverterByteArray.INSTANCE.Read(stream)
            );
        }

        /// <summary>
        /// Adds up the sizes of the three fields, each taken from the same converter Write uses for
        /// that field, so the total tracks the bytes Write produces.
        /// </summary>
        public override int AllocationSize(ExternalOperatorRecipient value) {
            return FfiConverterUInt64.INSTANCE.AllocationSize(value.id)
                + FfiConverterTypeExternalIdentifier.INSTANCE.AllocationSize(value.identifier)
                + FfiConverterByteArray.INSTANCE.AllocationSize(value.publicKey);
        }

        public override void Write(ExternalOperatorRecipient value, BigEndianStream stream) {
            FfiConverterUInt64.INSTANCE.Write(value.id, stream);
            FfiConverterTypeExternalIdentifier.INSTANCE.Write(value.identifier, stream);
            FfiConverterByteArray.INSTANCE.Write(value.publicKey, stream);
        }
    }
}
