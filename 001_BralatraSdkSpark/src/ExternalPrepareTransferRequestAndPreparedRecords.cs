/*
 * Defines immutable records for a transfer-preparation request and several prepared results. Each
 * record is paired with a converter that moves it across a big-endian byte stream in a fixed field
 * order. Read rebuilds a record by calling the field converters in declaration order, and Write
 * emits the same fields in that same order. AllocationSize adds up the per-field sizes so a caller
 * can size a buffer before writing. The three methods of each converter must stay in step:
 * reordering, adding or dropping a field in one but not the others shifts every later field on
 * decode.
 */
using System.Runtime.CompilerServices;
using System.Numerics;


namespace Bralatra.Sdk.Spark {
/// <summary>
/// Holds arrays, so the record's generated equality compares receiverPublicKey, leaves and
/// operatorRecipients by reference: two requests built from equal but distinct arrays are not
/// Equal.
/// </summary>
public record ExternalPrepareTransferRequest(
    string transferId, 
    byte[] receiverPublicKey, 
    ExternalTransferLeafInput[] leaves, 
    ExternalOperatorRecipient[] operatorRecipients, 
    uint threshold
) {}

class FfiConverterTypeExternalPrepareTransferRequest : FfiConverterRustBuffer<ExternalPrepareTransferRequest> {
    /// <summary>
    /// Shared stateless converter; nested fields throughout this file are likewise reached through
    /// their converters' INSTANCE fields rather than new objects.
    /// </summary>
    public static FfiConverterTypeExternalPrepareTransferRequest INSTANCE = new FfiConverterTypeExternalPrepareTransferRequest();

    /// <summary>
    /// Consumes the bytes Write produced for one request: transferId, then the key bytes, leaves,
    /// recipients and threshold. The positional constructor arguments rely on this order matching
    /// the record's parameter order.
    /// </summary>
    public override ExternalPrepareTransferRequest Read(BigEndianStream stream) {
        return new ExternalPrepareTransferRequest(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterByteArray.INSTANCE.Read(stream),
            FfiConverterSequenceTypeExternalTransferLeafInput.INSTANCE.Read(stream),
            FfiConverterSequenceTypeExternalOperatorRecipient.INSTANCE.Read(stream),
            FfiConverterUInt32.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Sum of the five field sizes; it must count the same fields Write emits, or a buffer sized
    /// from it would be too small or leave unused space.
    /// </summary>
    public override int AllocationSize(ExternalPrepareTransferRequest value) {
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.transferId) +
            FfiConverterByteArray.INSTANCE.AllocationSize(value.receiverPublicKey) +
            FfiConverterSequenceTypeExternalTransferLeafInput.INSTANCE.AllocationSize(value.leaves) +
            FfiConverterSequenceTypeExternalOperatorRecipient.INSTANCE.AllocationSize(value.operatorRecipients) +
            FfiConverterUInt32.INSTANCE.AllocationSize(value.threshold)
        );
    }

    /// <summary>
    /// Order mirrors Read exactly; swapping, for example, the byte-array and leaf writes would make
    /// Read interpret the key bytes as the leaf sequence.
    /// </summary>
    public override void Write(ExternalPrepareTransferRequest value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.transferId, stream);
            FfiConverterByteArray.INSTANCE.Write(value.receiverPublicKey, stream);
            FfiConverterSequenceTypeExternalTransferLeafInput.INSTANCE.Write(value.leaves, stream);
            FfiConverterSequenceTypeExternalOperatorRecipient.INSTANCE.Write(value.operatorRecipients, stream);
            FfiConverterUInt32.INSTANCE.Write(value.threshold, stream);
    }
}



/// <summary>
/// Single-field record, also compared by array reference; its encoding is just the operatorPackages
/// sequence with no extra framing added here.
/// </summary>
public record ExternalPreparedClaim(
    ExternalOperatorPackage[] operatorPackages
) {}

class FfiConverterTypeExternalPreparedClaim : FfiConverterRustBuffer<ExternalPreparedClaim> {
    public static FfiConverterTypeExternalPreparedClaim INSTANCE = new FfiConverterTypeExternalPreparedClaim();

    /// <summary>
    /// The whole record is one sequence read, so a decode that hits a malformed element fails in
    /// the sequence converter, not here.
    /// </summary>
    public override ExternalPreparedClaim Read(BigEndianStream stream) {
        return new ExternalPreparedClaim(
            FfiConverterSequenceTypeExternalOperatorPackage.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(ExternalPreparedClaim value) {
        return (
            FfiConverterSequenceTypeExternalOperatorPackage.INSTANCE.AllocationSize(value.operatorPackages)
        );
    }

    public override void Write(ExternalPreparedClaim value, BigEndianStream stream) {
            FfiConverterSequenceTypeExternalOperatorPackage.INSTANCE.Write(value.operatorPackages, stream);
    }
}



public record ExternalPreparedLightningReceive(
    byte[] paymentHash, 
    ExternalOperatorPackage[] operatorPreimagePackages
) {}

class FfiConverterTypeExternalPreparedLightningReceive : FfiConverterRustBuffer<ExternalPreparedLightningReceive> {
    public static FfiConverterTypeExternalPreparedLightningReceive INSTANCE = new FfiConverterTypeExternalPreparedLightningReceive();

    /// <summary>
    /// paymentHash is read before the preimage packages, matching the order in AllocationSize and
    /// Write below.
    /// </summary>
    public override ExternalPreparedLightningReceive Read(BigEndianStream stream) {
        return new ExternalPreparedLightningReceive(
            FfiConverterByteArray.INSTANCE.Read(stream),
            FfiConverterSequenceTypeExternalOperatorPackage.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(ExternalPreparedLightningReceive value) {
        return (
            FfiConverterByteArray.INSTANCE.AllocationSize(value.paymentHash) +
            FfiConverterSequenceTypeExternalOperatorPackage.INSTANCE.AllocationSize(value.operatorPreimagePackages)
        );
    }

    public override void Write(ExternalPreparedLightningReceive value, BigEndianStream stream) {
            FfiConverterByteArray.INSTANCE.Write(value.paymentHash, stream);
            FfiConverterSequenceTypeExternalOperatorPackage.INSTANCE.Write(value.operatorPreimagePackages, stream);
    }
}



/// <summary>
/// exportedSecret travels as raw bytes, while frostShares goes through the sequence converter for
/// its element type.
/// </summary>
public record ExternalPreparedStaticDeposit(
    byte[] exportedSecret, 
    ExternalFrostShareResult[] frostShares
) {}

class FfiConverterTypeExternalPreparedStaticDeposit : FfiConverterRustBuffer<ExternalPreparedStaticDeposit> {
    public static FfiConverterTypeExternalPreparedStaticDeposit INSTANCE = new FfiConverterTypeExternalPreparedStaticDeposit();

    public override ExternalPreparedStaticDeposit Read(BigEndianStream stream) {
        return new ExternalPreparedStaticDeposit(
            FfiConverterByteArray.INSTANCE.Read(stream),
            FfiConverterSequenceTypeExternalFrostShareResult.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Byte-array size plus the sequence size; both must follow the same field order as Read and
    /// Write.
    /// </summary>
    public override int AllocationSize(ExternalPreparedStaticDeposit value) {
        return (
            FfiConverterByteArray.INSTANCE.AllocationSize(value.exportedSecret) +
            FfiConverterSequenceTypeExternalFrostShareResult.INSTANCE.AllocationSize(value.frostShares)
        );
    }

    public override void Write(ExternalPreparedStaticDeposit value, BigEndianStream stream) {
            FfiConverterByteArray.INSTANCE.Write(value.exportedSecret, stream);
            FfiConverterSequenceTypeExternalFrostShareResult.INSTANCE.Write(value.frostShares, stream);
    }
}



/// <summary>
/// Unlike the records above, both fields use dedicated wrapper types, so their byte layout is set
/// by FfiConverterTypeSecretBytes and FfiConverterTypeEcdsaSignatureBytes rather than by the plain
/// byte-array converter.
/// </summary>
public record ExternalPreparedStaticDepositClaim(
    SecretBytes depositSecretKey, 
    EcdsaSignatureBytes userSignature
) {}

class FfiConverterTypeExternalPreparedStaticDepositClaim : FfiConverterRustBuffer<ExternalPreparedStaticDepositClaim> {
    public static FfiConverterTypeExternalPreparedStaticDepositClaim INSTANCE = new FfiConverterTypeExternalPreparedStaticDepositClaim();

    public override ExternalPreparedStaticDepositClaim Read(BigEndianStream stream) {
        return new ExternalPreparedStaticDepositClaim(
            FfiConverterTypeSecretBytes.INSTANCE.Read(stream),
            FfiConverterTypeEcdsaSignatureBytes.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Same size-before-write contract as the other converters: key size plus signature size.
    /// </summary>
    public override int AllocationSize(ExternalPreparedStaticDepositClaim value) {
        return (
            FfiConverterTypeSecretBytes.INSTANCE.AllocationSize(value.depositSecretKey) +
            FfiConverterTypeEcdsaSignatureBytes.INSTANCE.AllocationSize(value.userSignature)
        );
    }

    public override void Write(ExternalPreparedStaticDepositClaim value, BigEndianStream stream) {
            // The key is written before the signature; Read depends on that order to hand each
            // value to the right wrapper converter.
            FfiConverterTypeSecretBytes.INSTANCE.Write(value.depositSecretKey, stream);
            FfiConverterTypeEcdsaSignatureBytes.INSTANCE.Write(value.userSignature, stream);
    }
}



/// <summary>
/// Wraps only a Schnorr signature value; the converter below delegates all three operations to the
/// signature type's converter.
/// </summary>
public record ExternalPreparedTokenTransaction(
    SchnorrSignatureBytes signature
) {}

class FfiConverterTypeExternalPreparedTokenTransaction : FfiConverterRustBuffer<ExternalPreparedTokenTransaction> {
    public static FfiConverterTypeExternalPreparedTokenTransaction INSTANCE = new FfiConverterTypeExternalPreparedTokenTransaction();

    public override ExternalPreparedTokenTransaction Read(BigEndianStream stream) {
        return new ExternalPreparedTokenTransaction(
            FfiConverterTypeSchnorrSignatureBytes.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(ExternalPreparedTokenTransaction value) {
        return (
            FfiConverterTypeSchnorrSignatureBytes.INSTANCE.AllocationSize(value.signature)
        );
    }

    public override void Write(ExternalPreparedTokenTransaction value, BigEndianStream stream) {
            FfiConverterTypeSchnorrSignatureBytes.INSTANCE.Write(value.signature, stream);
    }
}


}
