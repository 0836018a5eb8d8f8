/*
 * Pairs a tree node id with a new signing public key and serializes both in a fixed order: the
 * node id first, then the key bytes.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Bralatra.Sdk.Spark;

namespace Bralatra.Sdk.Spark {
    public record ExternalNewLeafKey(
        ExternalTreeNodeId nodeId,
        byte[] newSigningPublicKey
    ) {
    }

    internal class FfiConverterTypeExternalNewLeafKey : FfiConverterRustBuffer<ExternalNewLeafKey> {
        public static FfiConverterTypeExternalNewLeafKey INSTANCE = new FfiConverterTypeExternalNewLeafKey();

        /// <summary>
        /// C# evaluates constructor arguments left to right, so the node id is read before the key.
        /// Swapping the arguments would misread the stream unless Write were swapped as well.
        /// </summary>
        public override ExternalNewLeafKey Read(BigEndianStream stream) {
            return new ExternalNewLeafKey(
                FfiConverterTypeExternalTreeNodeId.INSTANCE.Read(stream),
                FfiConverterByteArray.INSTANCE.Read(stream)
            );
        }

        /// <summary>
        /// The total size is the sum of the two fields' sizes.
        /// </summary>
        public override int AllocationSize(ExternalNewLeafKey value) {
            return FfiConverterTypeExternalTreeNodeId.INSTANCE.AllocationSize(value.nodeId)
                + FfiConverterByteArray.INSTANCE.AllocationSize(value.newSigningPublicKey);
        }

        public override void Write(ExternalNewLeafKey value, BigEndianStream stream) {
            FfiConverterTypeExternalTreeNodeId.INSTANCE.Write(value.nodeId, stream);
            FfiConverterByteArray.INSTANCE.Write(value.newSigningPublicKey, stream);
        }
    }
}
