/*
 * Defines value records for a funds recovery exchange, each paired with a converter that turns it
 * into a byte stream and back. A converter's Read builds its record by taking fields off the
 * stream one after another. Its Write puts the same fields on in the same order, and its
 * AllocationSize adds up the per-field sizes so a buffer can be sized before writing. Nested
 * records and arrays go through other converters' shared INSTANCE objects, so a record's encoding
 * is just its fields' encodings joined end to end. The stream has no field names, so Read and
 * Write must list fields identically.
 */
using System.Buffers;

namespace Bralatra.Sdk.Spark {
/// <summary>
/// Holds one leaf's id, its value as an unsigned 64-bit number and its recovery method; as a record
/// it compares equal when all three fields are equal.
/// </summary>
public record RecoverFundsLeaf (
    string leafId, 
    ulong valueSats, 
    RecoveryMethod method
) {
}

/// <summary>
/// Encodes a leaf as leafId, then valueSats, then method, with nothing between them.
/// </summary>
internal class FfiConverterTypeRecoverFundsLeaf: FfiConverterRustBuffer<RecoverFundsLeaf> {
    /// <summary>
    /// Other converters reach this shared instance, so it must stay stateless between calls.
    /// </summary>
    public static FfiConverterTypeRecoverFundsLeaf INSTANCE = new FfiConverterTypeRecoverFundsLeaf();

    /// <summary>
    /// Fields must be read in the order Write emits them, because each read starts where the
    /// previous one stopped; swapping two reads would make the rest of the stream decode from the
    /// wrong position.
    /// </summary>
    public override RecoverFundsLeaf Read(BigEndianStream stream) {
        return new RecoverFundsLeaf(
            leafId: FfiConverterString.INSTANCE.Read(stream),
            valueSats: FfiConverterUInt64.INSTANCE.Read(stream),
            method: FfiConverterTypeRecoveryMethod.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The total is the plain sum of the field sizes: if the three converters report 10, 8 and 4
    /// bytes, the result is 22.
    /// </summary>
    public override int AllocationSize(RecoverFundsLeaf value) {
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.leafId) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.valueSats) +
            FfiConverterTypeRecoveryMethod.INSTANCE.AllocationSize(value.method)
        );
    }

    /// <summary>
    /// Same order as Read: leafId, valueSats, method.
    /// </summary>
    public override void Write(RecoverFundsLeaf value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.leafId, stream);
        FfiConverterUInt64.INSTANCE.Write(value.valueSats, stream);
        FfiConverterTypeRecoveryMethod.INSTANCE.Write(value.method, stream);
    }
}




/// <summary>
/// fundingInputs defaults to null, so a caller can send only the prepared result.
/// </summary>
public record RecoverFundsRequest (
    PrepareRecoverFundsResponse prepared, 
    CpfpInput[]? fundingInputs = null
) {
}

internal class FfiConverterTypeRecoverFundsRequest: FfiConverterRustBuffer<RecoverFundsRequest> {
    public static FfiConverterTypeRecoverFundsRequest INSTANCE = new FfiConverterTypeRecoverFundsRequest();

    /// <summary>
    /// Decodes the prepared response first, then the funding inputs array.
    /// </summary>
    public override RecoverFundsRequest Read(BigEndianStream stream) {
        return new RecoverFundsRequest(
            prepared: FfiConverterTypePrepareRecoverFundsResponse.INSTANCE.Read(stream),
            fundingInputs: FfiConverterSequenceTypeCpfpInput.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// fundingInputs goes to the sequence converter even when null, so that converter alone decides
    /// how an absent array is sized.
    /// </summary>
    public override int AllocationSize(RecoverFundsRequest value) {
        return (
            FfiConverterTypePrepareRecoverFundsResponse.INSTANCE.AllocationSize(value.prepared) +
            FfiConverterSequenceTypeCpfpInput.INSTANCE.AllocationSize(value.fundingInputs)
        );
    }

    public override void Write(RecoverFundsRequest value, BigEndianStream stream) {
        FfiConverterTypePrepareRecoverFundsResponse.INSTANCE.Write(value.prepared, stream);
        FfiConverterSequenceTypeCpfpInput.INSTANCE.Write(value.fundingInputs, stream);
    }
}




/// <summary>
/// Seven fee and amount fields come first, then four arrays, then the rate and the destination
/// string.
/// </summary>
public record RecoverFundsResponse (
    ulong recoverableValueSats, 
    ulong totalFeeSats, 
    ulong cooperativeFeeSats, 
    ulong cpfpFeeSats, 
    ulong fanoutFeeSats, 
    ulong refundFeeSats, 
    ulong sweepFeeSats, 
    RecoverFundsLeaf[] leaves, 
    CooperativeRecoveryFailure[] failed, 
    RecoveryTransaction[] transactions, 
    CpfpInput[] fundingInputs, 
    ulong feeRateSatPerVbyte, 
    string destination
) {
}

internal class FfiConverterTypeRecoverFundsResponse: FfiConverterRustBuffer<RecoverFundsResponse> {
    public static FfiConverterTypeRecoverFundsResponse INSTANCE = new FfiConverterTypeRecoverFundsResponse();

    /// <summary>
    /// Thirteen fields are read in declaration order. The first seven are all UInt64, so reordering
    /// them here or in Write would raise no error but would quietly swap values, for example
    /// totalFeeSats with cpfpFeeSats.
    /// </summary>
    public override RecoverFundsResponse Read(BigEndianStream stream) {
        return new RecoverFundsResponse(
            recoverableValueSats: FfiConverterUInt64.INSTANCE.Read(stream),
            totalFeeSats: FfiConverterUInt64.INSTANCE.Read(stream),
            cooperativeFeeSats: FfiConverterUInt64.INSTANCE.Read(stream),
            cpfpFeeSats: FfiConverterUInt64.INSTANCE.Read(stream),
            fanoutFeeSats: FfiConverterUInt64.INSTANCE.Read(stream),
            refundFeeSats: FfiConverterUInt64.INSTANCE.Read(stream),
            sweepFeeSats: FfiConverterUInt64.INSTANCE.Read(stream),
            leaves: FfiConverterSequenceTypeRecoverFundsLeaf.INSTANCE.Read(stream),
            failed: FfiConverterSequenceTypeCooperativeRecoveryFailure.INSTANCE.Read(stream),
            transactions: FfiConverterSequenceTypeRecoveryTransaction.INSTANCE.Read(stream),
            fundingInputs: FfiConverterSequenceTypeCpfpInput.INSTANCE.Read(stream),
            feeRateSatPerVbyte: FfiConverterUInt64.INSTANCE.Read(stream),
            destination: FfiConverterString.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Adds the sizes of all thirteen fields; each array's size comes from its own sequence
    /// converter.
    /// </summary>
    public override int AllocationSize(RecoverFundsResponse value) {
        return (
            FfiConverterUInt64.INSTANCE.AllocationSize(value.recoverableValueSats) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.totalFeeSats) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.cooperativeFeeSats) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.cpfpFeeSats) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.fanoutFeeSats) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.refundFeeSats) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.sweepFeeSats) +
            FfiConverterSequenceTypeRecoverFundsLeaf.INSTANCE.AllocationSize(value.leaves) +
            FfiConverterSequenceTypeCooperativeRecoveryFailure.INSTANCE.AllocationSize(value.failed) +
            FfiConverterSequenceTypeRecoveryTransaction.INSTANCE.AllocationSize(value.transactions) +
            FfiConverterSequenceTypeCpfpInput.INSTANCE.AllocationSize(value.fundingInputs) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.feeRateSatPerVbyte) +
            FfiConverterString.INSTANCE.AllocationSize(value.destination)
        );
    }

    /// <summary>
    /// Must match Read field for field, including the position of feeRateSatPerVbyte after the
    /// arrays.
    /// </summary>
    public override void Write(RecoverFundsResponse value, BigEndianStream stream) {
        FfiConverterUInt64.INSTANCE.Write(value.recoverableValueSats, stream);
        FfiConverterUInt64.INSTANCE.Write(value.totalFeeSats, stream);
        FfiConverterUInt64.INSTANCE.Write(value.cooperativeFeeSats, stream);
        FfiConverterUInt64.INSTANCE.Write(value.cpfpFeeSats, stream);
        FfiConverterUInt64.INSTANCE.Write(value.fanoutFeeSats, stream);
        FfiConverterUInt64.INSTANCE.Write(value.refundFeeSats, stream);
        FfiConverterUInt64.INSTANCE.Write(value.sweepFeeSats, stream);
        FfiConverterSequenceTypeRecoverFundsLeaf.INSTANCE.Write(value.leaves, stream);
        FfiConverterSequenceTypeCooperativeRecoveryFailure.INSTANCE.Write(value.failed, stream);
        FfiConverterSequenceTypeRecoveryTransaction.INSTANCE.Write(value.transactions, stream);
        FfiConverterSequenceTypeCpfpInput.INSTANCE.Write(value.fundingInputs, stream);
        FfiConverterUInt64.INSTANCE.Write(value.feeRateSatPerVbyte, stream);
        FfiConverterString.INSTANCE.Write(value.destination, stream);
    }
}




/// <summary>
/// Wraps a raw byte array. Record equality on byte[] compares array references, not contents, so
/// two instances holding equal bytes in different arrays are not equal.
/// </summary>
public record RecoverableEcdsaSignatureBytes (
    byte[] bytes
) {
}

internal class FfiConverterTypeRecoverableEcdsaSignatureBytes: FfiConverterRustBuffer<RecoverableEcdsaSignatureBytes> {
    public static FfiConverterTypeRecoverableEcdsaSignatureBytes INSTANCE = new FfiConverterTypeRecoverableEcdsaSignatureBytes();

    /// <summary>
    /// Delegates to the byte array converter, and the record adds no framing of its own.
    /// </summary>
    public override RecoverableEcdsaSignatureBytes Read(BigEndianStream stream) {
        return new RecoverableEcdsaSignatureBytes(
            bytes: FfiConverterByteArray.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(RecoverableEcdsaSignatureBytes value) {
        return (
            FfiConverterByteArray.INSTANCE.AllocationSize(value.bytes)
        );
    }

    public override void Write(RecoverableEcdsaSignatureBytes value, BigEndianStream stream) {
        FfiConverterByteArray.INSTANCE.Write(value.bytes, stream);
    }
}


} // namespace Bralatra.Sdk.Spark
