/*
 * Converts the request and result records used with external signers to and from a big-endian byte
 * stream, so they can be passed across the foreign function boundary. Each converter class pairs a
 * Read, an AllocationSize and a Write that visit the record's fields in one fixed order and hand
 * each field to the converter for its type. The three methods must agree on field order and field
 * set, or bytes written by one side would be read into the wrong fields by the other. The
 * converters keep no state of their own and are reached through a static INSTANCE. ExternalSigners
 * also owns two signer objects and releases both when it is disposed.
 */
namespace Bralatra.Sdk.Spark {
using System;
using System.Runtime.CompilerServices;

/// <summary>
/// Serializes the full external-signing request for a watchtower exit recovery, made of a leaf id,
/// two raw byte arrays, a nonce commitment and three statechain sequences.
/// </summary>
class FfiConverterTypeExternalSignWatchtowerExitRecoveryRequest: FfiConverterRustBuffer<ExternalSignWatchtowerExitRecoveryRequest> {
    public static FfiConverterTypeExternalSignWatchtowerExitRecoveryRequest INSTANCE = new FfiConverterTypeExternalSignWatchtowerExitRecoveryRequest();

    /// <summary>
    /// Fields are read in exactly the order Write emits them. The constructor arguments are
    /// positional, so they bind to the record only by their order; swapping two reads of the same
    /// type, such as sighash and verifyingKey, would compile but silently exchange their values.
    /// </summary>
    public override ExternalSignWatchtowerExitRecoveryRequest Read(BigEndianStream stream) {
        return new ExternalSignWatchtowerExitRecoveryRequest(
            FfiConverterTypeExternalTreeNodeId.INSTANCE.Read(stream),
            FfiConverterByteArray.INSTANCE.Read(stream),
            FfiConverterByteArray.INSTANCE.Read(stream),
            FfiConverterTypeExternalFrostCommitments.INSTANCE.Read(stream),
            FfiConverterSequenceTypeIdentifierCommitmentPair.INSTANCE.Read(stream),
            FfiConverterSequenceTypeIdentifierSignaturePair.INSTANCE.Read(stream),
            FfiConverterSequenceTypeIdentifierPublicKeyPair.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Adds up each field converter's size over the same seven fields that Write emits, so the
    /// buffer allocated before Write matches what is written.
    /// </summary>
    public override int AllocationSize(ExternalSignWatchtowerExitRecoveryRequest value) {
        return (
            FfiConverterTypeExternalTreeNodeId.INSTANCE.AllocationSize(value.leafId) +
            FfiConverterByteArray.INSTANCE.AllocationSize(value.sighash) +
            FfiConverterByteArray.INSTANCE.AllocationSize(value.verifyingKey) +
            FfiConverterTypeExternalFrostCommitments.INSTANCE.AllocationSize(value.nonceCommitment) +
            FfiConverterSequenceTypeIdentifierCommitmentPair.INSTANCE.AllocationSize(value.statechainCommitments) +
            FfiConverterSequenceTypeIdentifierSignaturePair.INSTANCE.AllocationSize(value.statechainSignatures) +
            FfiConverterSequenceTypeIdentifierPublicKeyPair.INSTANCE.AllocationSize(value.statechainPublicKeys)
        );
    }

    /// <summary>
    /// Each field is written back to back with no separator, so the stream can be decoded only by
    /// reading the fields in this same sequence.
    /// </summary>
    public override void Write(ExternalSignWatchtowerExitRecoveryRequest value, BigEndianStream stream) {
            FfiConverterTypeExternalTreeNodeId.INSTANCE.Write(value.leafId, stream);
            FfiConverterByteArray.INSTANCE.Write(value.sighash, stream);
            FfiConverterByteArray.INSTANCE.Write(value.verifyingKey, stream);
            FfiConverterTypeExternalFrostCommitments.INSTANCE.Write(value.nonceCommitment, stream);
            FfiConverterSequenceTypeIdentifierCommitmentPair.INSTANCE.Write(value.statechainCommitments, stream);
            FfiConverterSequenceTypeIdentifierSignaturePair.INSTANCE.Write(value.statechainSignatures, stream);
            FfiConverterSequenceTypeIdentifierPublicKeyPair.INSTANCE.Write(value.statechainPublicKeys, stream);
    }
}



/**
 * Result of signing a Spark invoice externally.
 */
public record ExternalSignedSparkInvoice(
    SchnorrSignatureBytes
     signature
) {
}

/// <summary>
/// With one field, the encoded record is just the encoding of its Schnorr signature, with nothing
/// added before or after it.
/// </summary>
class FfiConverterTypeExternalSignedSparkInvoice: FfiConverterRustBuffer<ExternalSignedSparkInvoice> {
    public static FfiConverterTypeExternalSignedSparkInvoice INSTANCE = new FfiConverterTypeExternalSignedSparkInvoice();

    public override ExternalSignedSparkInvoice Read(BigEndianStream stream) {
        return new ExternalSignedSparkInvoice(
            FfiConverterTypeSchnorrSignatureBytes.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(ExternalSignedSparkInvoice value) {
        return (
            FfiConverterTypeSchnorrSignatureBytes.INSTANCE.AllocationSize(value.signature)
        );
    }

    public override void Write(ExternalSignedSparkInvoice value, BigEndianStream stream) {
            FfiConverterTypeSchnorrSignatureBytes.INSTANCE.Write(value.signature, stream);
    }
}



/**
 * Both signers bundled together for passing across FFI boundaries.
 */
public record ExternalSigners (
    ExternalBralatraSigner
    bralatraSigner
, 
    ExternalSparkSigner
    sparkSigner
) : System.IDisposable {
    /// <summary>
    /// Disposing the bundle disposes both signers it holds, so code that still needs either signer
    /// must not dispose the bundle first.
    /// </summary>
    public void Dispose() {
        FFIObjectUtil.DisposeAll(
            this.bralatraSigner, 
            this.sparkSigner
        );
    }


}

/// <summary>
/// Reads and writes the two signers in a fixed order, first bralatraSigner and then sparkSigner.
/// How each signer is encoded is left to that signer's own converter.
/// </summary>
class FfiConverterTypeExternalSigners: FfiConverterRustBuffer<ExternalSigners> {
    public static FfiConverterTypeExternalSigners INSTANCE = new FfiConverterTypeExternalSigners();

    /// <summary>
    /// The order matches Write, with the bralatra signer first. The record returned here owns both
    /// signers and should be disposed by whoever receives it.
    /// </summary>
    public override ExternalSigners Read(BigEndianStream stream) {
        return new ExternalSigners(
            FfiConverterTypeExternalBralatraSigner.INSTANCE.Read(stream),
            FfiConverterTypeExternalSparkSigner.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(ExternalSigners value) {
        return (
            FfiConverterTypeExternalBralatraSigner.INSTANCE.AllocationSize(value.bralatraSigner) +
            FfiConverterTypeExternalSparkSigner.INSTANCE.AllocationSize(value.sparkSigner)
        );
    }

    public override void Write(ExternalSigners value, BigEndianStream stream) {
            FfiConverterTypeExternalBralatraSigner.INSTANCE.Write(value.bralatraSigner, stream);
            FfiConverterTypeExternalSparkSigner.INSTANCE.Write(value.sparkSigner, stream);
    }
}



/// <summary>
/// A pair of commitments, hiding and binding, each carried as a raw byte array whose length is not
/// checked here.
/// </summary>
public record ExternalSigningCommitments(
    byte[]
    hiding, 
    byte[]
    binding
) {
}

class FfiConverterTypeExternalSigningCommitments: FfiConverterRustBuffer<ExternalSigningCommitments> {
    public static FfiConverterTypeExternalSigningCommitments INSTANCE = new FfiConverterTypeExternalSigningCommitments();

    /// <summary>
    /// Hiding is read before binding. Both are byte arrays, so reversing the order would not fail
    /// but would swap the two commitments.
    /// </summary>
    public override ExternalSigningCommitments Read(BigEndianStream stream) {
        return new ExternalSigningCommitments(
            FfiConverterByteArray.INSTANCE.Read(stream),
            FfiConverterByteArray.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(ExternalSigningCommitments value) {
        return (
            FfiConverterByteArray.INSTANCE.AllocationSize(value.hiding) +
            FfiConverterByteArray.INSTANCE.AllocationSize(value.binding)
        );
    }

    /// <summary>
    /// Must keep hiding before binding to match Read.
    /// </summary>
    public override void Write(ExternalSigningCommitments value, BigEndianStream stream) {
            FfiConverterByteArray.INSTANCE.Write(value.hiding, stream);
            FfiConverterByteArray.INSTANCE.Write(value.binding, stream);
    }
}



/// <summary>
/// Request that starts a static deposit refund, made of an unsigned 32-bit index and the user's
/// statement bytes.
/// </summary>
public record ExternalStartStaticDepositRefundRequest(
    uint
    index
, 
    byte[]
    userStatement
) {
}

class FfiConverterTypeExternalStartStaticDepositRefundRequest: FfiConverterRustBuffer<ExternalStartStaticDepositRefundRequest> {
    public static FfiConverterTypeExternalStartStaticDepositRefundRequest INSTANCE = new FfiConverterTypeExternalStartStaticDepositRefundRequest();

    /// <summary>
    /// Reads the index through the 32-bit unsigned converter, then the statement bytes, in the same
    /// order as Write.
    /// </summary>
    public override ExternalStartStaticDepositRefundRequest Read(BigEndianStream stream) {
        return new ExternalStartStaticDepositRefundRequest(
            FfiConverterUInt32.INSTANCE.Read(stream),
            FfiConverterByteArray.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The size is the index's encoded size plus the statement's encoded size.
    /// </summary>
    public override int AllocationSize(ExternalStartStaticDepositRefundRequest value) {
        return (
            FfiConverterUInt32.INSTANCE.AllocationSize(value.index) +
            FfiConverterByteArray.INSTANCE.AllocationSize(value.userStatement)
        );
    }

    public override void Write(ExternalStartStaticDepositRefundRequest value, BigEndianStream stream) {
            FfiConverterUInt32.INSTANCE.Write(value.index, stream);
            FfiConverterByteArray.INSTANCE.Write(value.userStatement, stream);
    }
}



/// <summary>
/// Request that starts a watchtower exit recovery, made of the leaf to recover and the user's
/// statement bytes.
/// </summary>
public record ExternalStartWatchtowerExitRecoveryRequest(
    ExternalTreeNodeId
    leafId
, 
    byte[]
    userStatement
) {
}

class FfiConverterTypeExternalStartWatchtowerExitRecoveryRequest: FfiConverterRustBuffer<ExternalStartWatchtowerExitRecoveryRequest> {
    public static FfiConverterTypeExternalStartWatchtowerExitRecoveryRequest INSTANCE = new FfiConverterTypeExternalStartWatchtowerExitRecoveryRequest();

    /// <summary>
    /// Reads the leaf id before the statement, the same order Write uses.
    /// </summary>
    public override ExternalStartWatchtowerExitRecoveryRequest Read(BigEndianStream stream) {
        return new ExternalStartWatchtowerExitRecoveryRequest(
            FfiConverterTypeExternalTreeNodeId.INSTANCE.Read(stream),
            FfiConverterByteArray.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(ExternalStartWatchtowerExitRecoveryRequest value) {
        return (
            FfiConverterTypeExternalTreeNodeId.INSTANCE.AllocationSize(value.leafId) +
            FfiConverterByteArray.INSTANCE.AllocationSize(value.userStatement)
        );
    }

    /// <summary>
    /// Writes the leaf id through its own converter, then the statement bytes.
    /// </summary>
    public override void Write(ExternalStartWatchtowerExitRecoveryRequest value, BigEndianStream stream) {
            FfiConverterTypeExternalTreeNodeId.INSTANCE.Write(value.leafId, stream);
            FfiConverterByteArray.INSTANCE.Write(value.userStatement, stream);
    }
}



/// <summary>
/// Result returned when a static deposit refund is started, made of a signing public key, a nonce
/// commitment and the user's ECDSA signature.
/// </summary>
public record ExternalStartedStaticDepositRefund(
    byte[]
    signingPublicKey, 
    ExternalFrostCommitments
    nonceCommitment
, 
    EcdsaSignatureBytes
    userSignature
) {
}

class FfiConverterTypeExternalStartedStaticDepositRefund: FfiConverterRustBuffer<ExternalStartedStaticDepositRefund> {
    public static FfiConverterTypeExternalStartedStaticDepositRefund INSTANCE = new FfiConverterTypeExternalStartedStaticDepositRefund();

    /// <summary>
    /// Reads the three fields in order: public key bytes, then the nonce commitment, then the
    /// signature, matching Write.
    /// </summary>
    public override ExternalStartedStaticDepositRefund Read(BigEndianStream stream) {
        return new ExternalStartedStaticDepositRefund(
            FfiConverterByteArray.INSTANCE.Read(stream),
            FfiConverterTypeExternalFrostCommitments.INSTANCE.Read(stream),
            FfiConverterTypeEcdsaSignatureBytes.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The size is the sum of the three field sizes, covering the same fields that Write emits.
    /// </summary>
    public override int AllocationSize(ExternalStartedStaticDepositRefund value) {
        return (
            FfiConverterByteArray.INSTANCE.AllocationSize(value.signingPublicKey) +
            FfiConverterTypeExternalFrostCommitments.INSTANCE.AllocationSize(value.nonceCommitment) +
            FfiConverterTypeEcdsaSignatureBytes.INSTANCE.AllocationSize(value.userSignature)
        );
    }

    /// <summary>
    /// The field order here is the wire layout that Read expects, so any new field must be added at
    /// the same position in Read, AllocationSize and Write.
    /// </summary>
    public override void Write(ExternalStartedStaticDepositRefund value, BigEndianStream stream) {
            FfiConverterByteArray.INSTANCE.Write(value.signingPublicKey, stream);
            FfiConverterTypeExternalFrostCommitments.INSTANCE.Write(value.nonceCommitment, stream);
            FfiConverterTypeEcdsaSignatureBytes.INSTANCE.Write(value.userSignature, stream);
    }
}


}
