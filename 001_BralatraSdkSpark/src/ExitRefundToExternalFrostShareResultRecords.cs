/*
 * Converts a group of Spark SDK records to and from a big-endian byte stream, with one converter
 * class per record. Each Read rebuilds a record by reading its fields one after another, Write
 * emits the same fields in the same order, and AllocationSize adds up the sizes reported by the
 * same per-field converters. Nested records and lists are handled by calling other converters'
 * shared INSTANCE objects, so ExternalFrostShareResult's converter calls ExternalFrostCommitments'
 * converter directly. The stream carries no field names or tags, so a record's fields are told
 * apart only by their position in Read and Write.
 */
namespace Bralatra.Sdk.Spark {
internal class FfiConverterTypeExitChainState: FfiConverterRustBuffer<ExitChainState> {
    /// <summary>
    /// The converters shown keep no per-instance fields, so this one shared instance serves every
    /// call, including calls made by other converters.
    /// </summary>
    public static FfiConverterTypeExitChainState INSTANCE = new FfiConverterTypeExitChainState();

    public override ExitChainState Read(BigEndianStream stream)
    {
        // The arguments are positional, so their order must match both the ExitChainState
        // constructor's parameters and the order Write uses. The last three are all string
        // sequences read by the same converter, so swapping any two of them still compiles but
        // puts each list of ids into the wrong field.
        return new ExitChainState(
            FfiConverterSequenceTypeConfirmedExitNode.INSTANCE.Read(stream),
            FfiConverterSequenceTypeExitRefund.INSTANCE.Read(stream),
            FfiConverterSequenceString.INSTANCE.Read(stream),
            FfiConverterSequenceString.INSTANCE.Read(stream),
            FfiConverterSequenceString.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(ExitChainState value)
    {
        // This must sum exactly the five fields that Write emits. A field added to Write but not
        // added here makes the reported size differ from the bytes actually written.
        return 
            FfiConverterSequenceTypeConfirmedExitNode.INSTANCE.AllocationSize(value.confirmedNodes) +
            FfiConverterSequenceTypeExitRefund.INSTANCE.AllocationSize(value.refunds) +
            FfiConverterSequenceString.INSTANCE.AllocationSize(value.stoppedLeafIds) +
            FfiConverterSequenceString.INSTANCE.AllocationSize(value.unverifiedNodeIds) +
            FfiConverterSequenceString.INSTANCE.AllocationSize(value.unverifiableConfirmedNodeIds);
    }

    public override void Write(ExitChainState value, BigEndianStream stream)
    {
            // The write order is confirmed nodes, refunds, stopped leaf ids, unverified node ids,
            // then unverifiable confirmed node ids, and Read consumes them in that same order.
            FfiConverterSequenceTypeConfirmedExitNode.INSTANCE.Write(value.confirmedNodes, stream);
            FfiConverterSequenceTypeExitRefund.INSTANCE.Write(value.refunds, stream);
            FfiConverterSequenceString.INSTANCE.Write(value.stoppedLeafIds, stream);
            FfiConverterSequenceString.INSTANCE.Write(value.unverifiedNodeIds, stream);
            FfiConverterSequenceString.INSTANCE.Write(value.unverifiableConfirmedNodeIds, stream);
    }
}

/// <summary>
/// Pairs a leaf id with its refund state. The converter below writes the string first and the state
/// second.
/// </summary>
public record ExitRefund (
    string leafId, 
    ExitRefundState state
) {
}

internal class FfiConverterTypeExitRefund: FfiConverterRustBuffer<ExitRefund> {
    public static FfiConverterTypeExitRefund INSTANCE = new FfiConverterTypeExitRefund();

    /// <summary>
    /// The leaf id string is read before the state. If the order is reversed here but not in Write,
    /// the state converter would start reading from the string's bytes.
    /// </summary>
    public override ExitRefund Read(BigEndianStream stream)
    {
        return new ExitRefund(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterTypeExitRefundState.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(ExitRefund value)
    {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.leafId) +
            FfiConverterTypeExitRefundState.INSTANCE.AllocationSize(value.state);
    }

    public override void Write(ExitRefund value, BigEndianStream stream)
    {
            FfiConverterString.INSTANCE.Write(value.leafId, stream);
            FfiConverterTypeExitRefundState.INSTANCE.Write(value.state, stream);
    }
}

public record ExportUnilateralExitStateResponse (
    string exitState
) {
}

/// <summary>
/// The record has a single string field, so its encoding is exactly the string converter's encoding
/// with nothing added.
/// </summary>
internal class FfiConverterTypeExportUnilateralExitStateResponse: FfiConverterRustBuffer<ExportUnilateralExitStateResponse> {
    public static FfiConverterTypeExportUnilateralExitStateResponse INSTANCE = new FfiConverterTypeExportUnilateralExitStateResponse();

    public override ExportUnilateralExitStateResponse Read(BigEndianStream stream)
    {
        return new ExportUnilateralExitStateResponse(
            FfiConverterString.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(ExportUnilateralExitStateResponse value)
    {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.exitState);
    }

    public override void Write(ExportUnilateralExitStateResponse value, BigEndianStream stream)
    {
            FfiConverterString.INSTANCE.Write(value.exitState, stream);
    }
}

/// <summary>
/// Both byte arrays use the record's default equality, which compares arrays by reference. Two
/// inputs holding identical signature bytes in different arrays therefore compare as unequal.
/// </summary>
public record ExternalClaimLeafInput (
    ExternalTreeNodeId nodeId, 
    byte[] senderSignature, 
    byte[] leafKeyCiphertext
) {
}

internal class FfiConverterTypeExternalClaimLeafInput: FfiConverterRustBuffer<ExternalClaimLeafInput> {
    public static FfiConverterTypeExternalClaimLeafInput INSTANCE = new FfiConverterTypeExternalClaimLeafInput();

    public override ExternalClaimLeafInput Read(BigEndianStream stream)
    {
        // senderSignature and leafKeyCiphertext are both read by the byte array converter, so only
        // their position after nodeId tells them apart. Write must keep the same order.
        return new ExternalClaimLeafInput(
            FfiConverterTypeExternalTreeNodeId.INSTANCE.Read(stream),
            FfiConverterByteArray.INSTANCE.Read(stream),
            FfiConverterByteArray.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(ExternalClaimLeafInput value)
    {
        return 
            FfiConverterTypeExternalTreeNodeId.INSTANCE.AllocationSize(value.nodeId) +
            FfiConverterByteArray.INSTANCE.AllocationSize(value.senderSignature) +
            FfiConverterByteArray.INSTANCE.AllocationSize(value.leafKeyCiphertext);
    }

    public override void Write(ExternalClaimLeafInput value, BigEndianStream stream)
    {
            FfiConverterTypeExternalTreeNodeId.INSTANCE.Write(value.nodeId, stream);
            FfiConverterByteArray.INSTANCE.Write(value.senderSignature, stream);
            FfiConverterByteArray.INSTANCE.Write(value.leafKeyCiphertext, stream);
    }
}

/// <summary>
/// As with every byte array record field, equality and hashing compare array references rather than
/// contents.
/// </summary>
public record ExternalFrostCommitments (
    byte[] hidingCommitment, 
    byte[] bindingCommitment
) {
}

internal class FfiConverterTypeExternalFrostCommitments: FfiConverterRustBuffer<ExternalFrostCommitments> {
    public static FfiConverterTypeExternalFrostCommitments INSTANCE = new FfiConverterTypeExternalFrostCommitments();

    /// <summary>
    /// Hiding is read before binding. Both are plain byte arrays, so if the order changes in only
    /// one of Read or Write, the two commitments swap without any error.
    /// </summary>
    public override ExternalFrostCommitments Read(BigEndianStream stream)
    {
        return new ExternalFrostCommitments(
            FfiConverterByteArray.INSTANCE.Read(stream),
            FfiConverterByteArray.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(ExternalFrostCommitments value)
    {
        return 
            FfiConverterByteArray.INSTANCE.AllocationSize(value.hidingCommitment) +
            FfiConverterByteArray.INSTANCE.AllocationSize(value.bindingCommitment);
    }

    public override void Write(ExternalFrostCommitments value, BigEndianStream stream)
    {
            FfiConverterByteArray.INSTANCE.Write(value.hidingCommitment, stream);
            FfiConverterByteArray.INSTANCE.Write(value.bindingCommitment, stream);
    }
}

/// <summary>
/// adaptorPublicKey is the only nullable field in these records. It goes through the optional byte
/// array converter, so a null value is written and read back as null rather than as an empty array.
/// </summary>
public record ExternalFrostJob (
    ExternalFrostDerivation derivation, 
    byte[] sighash, 
    byte[] verifyingKey, 
    IdentifierCommitmentPair[] operatorCommitments, 
    byte[]? adaptorPublicKey, 
    bool adaptorV2
) {
}

internal class FfiConverterTypeExternalFrostJob: FfiConverterRustBuffer<ExternalFrostJob> {
    public static FfiConverterTypeExternalFrostJob INSTANCE = new FfiConverterTypeExternalFrostJob();

    public override ExternalFrostJob Read(BigEndianStream stream)
    {
        // The six fields are read in declaration order. sighash and verifyingKey share the same
        // converter, so only their position keeps them apart.
        return new ExternalFrostJob(
            FfiConverterTypeExternalFrostDerivation.INSTANCE.Read(stream),
            FfiConverterByteArray.INSTANCE.Read(stream),
            FfiConverterByteArray.INSTANCE.Read(stream),
            FfiConverterSequenceTypeIdentifierCommitmentPair.INSTANCE.Read(stream),
            FfiConverterOptionalByteArray.INSTANCE.Read(stream),
            FfiConverterBoolean.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Every field counts toward the size, including the optional key and the boolean, and each
    /// converter reports its own encoding size.
    /// </summary>
    public override int AllocationSize(ExternalFrostJob value)
    {
        return 
            FfiConverterTypeExternalFrostDerivation.INSTANCE.AllocationSize(value.derivation) +
            FfiConverterByteArray.INSTANCE.AllocationSize(value.sighash) +
            FfiConverterByteArray.INSTANCE.AllocationSize(value.verifyingKey) +
            FfiConverterSequenceTypeIdentifierCommitmentPair.INSTANCE.AllocationSize(value.operatorCommitments) +
            FfiConverterOptionalByteArray.INSTANCE.AllocationSize(value.adaptorPublicKey) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.adaptorV2);
    }

    public override void Write(ExternalFrostJob value, BigEndianStream stream)
    {
            FfiConverterTypeExternalFrostDerivation.INSTANCE.Write(value.derivation, stream);
            FfiConverterByteArray.INSTANCE.Write(value.sighash, stream);
            FfiConverterByteArray.INSTANCE.Write(value.verifyingKey, stream);
            FfiConverterSequenceTypeIdentifierCommitmentPair.INSTANCE.Write(value.operatorCommitments, stream);
            // The optional converter accepts null here, so a job with no adaptor key still writes
            // a value in this position, keeping adaptorV2 at the place Read expects it.
            FfiConverterOptionalByteArray.INSTANCE.Write(value.adaptorPublicKey, stream);
            FfiConverterBoolean.INSTANCE.Write(value.adaptorV2, stream);
    }
}

/// <summary>
/// Nests two records, so its encoding is the commitments encoding followed directly by the
/// signature share encoding, with nothing in between.
/// </summary>
public record ExternalFrostShareResult (
    ExternalFrostCommitments commitment, 
    ExternalFrostSignatureShare signatureShare
) {
}

internal class FfiConverterTypeExternalFrostShareResult: FfiConverterRustBuffer<ExternalFrostShareResult> {
    public static FfiConverterTypeExternalFrostShareResult INSTANCE = new FfiConverterTypeExternalFrostShareResult();

    public override ExternalFrostShareResult Read(BigEndianStream stream)
    {
        // The commitments are read before the signature share. Reversing the order here without
        // changing Write would make each converter read the other's bytes.
        return new ExternalFrostShareResult(
            FfiConverterTypeExternalFrostCommitments.INSTANCE.Read(stream),
            FfiConverterTypeExternalFrostSignatureShare.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(ExternalFrostShareResult value)
    {
        return 
            FfiConverterTypeExternalFrostCommitments.INSTANCE.AllocationSize(value.commitment) +
            FfiConverterTypeExternalFrostSignatureShare.INSTANCE.AllocationSize(value.signatureShare);
    }

    public override void Write(ExternalFrostShareResult value, BigEndianStream stream)
    {
            FfiConverterTypeExternalFrostCommitments.INSTANCE.Write(value.commitment, stream);
            FfiConverterTypeExternalFrostSignatureShare.INSTANCE.Write(value.signatureShare, stream);
    }
}
}
