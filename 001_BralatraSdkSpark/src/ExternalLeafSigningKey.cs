/*
 * Holds a leaf signing key described only by the tree node id it is derived from. The converter
 * nests the tree-node-id converter, so this record's wire form is the same as that of a bare
 * ExternalTreeNodeId.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Bralatra.Sdk.Spark;

namespace Bralatra.Sdk.Spark {
    public record ExternalLeafSigningKey(
        ExternalTreeNodeId derivedFrom
    ) {
    }

    internal class FfiConverterTypeExternalLeafSigningKey : FfiConverterRustBuffer<ExternalLeafSigningKey> {
        public static FfiConverterTypeExternalLeafSigningKey INSTANCE = new FfiConverterTypeExternalLeafSigningKey();

        public override ExternalLeafSigningKey Read(BigEndianStream stream) {
            return new ExternalLeafSigningKey(
                FfiConverterTypeExternalTreeNodeId.INSTANCE.Read(stream)
            );
        }

        /// <summary>
        /// The size is that of the node id alone, since no tag or extra field is added.
        /// </summary>
        public override int AllocationSize(ExternalLeafSigningKey value) {
            return FfiConverterTypeExternalTreeNodeId.INSTANCE.AllocationSize(value.derivedFrom);
        }

        public override void Write(ExternalLeafSigningKey value, BigEndianStream stream) {
            FfiConverterTypeExternalTreeNodeId.INSTANCE.Write(value.derivedFrom, stream);
        }
    }
}
