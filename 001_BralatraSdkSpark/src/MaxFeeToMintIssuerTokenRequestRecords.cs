/*
 * Three data records (a fee limit with an on-chain part and an optional proportional part, a byte
 * message, and a mint amount) each get a converter that moves them through a BigEndianStream. Each
 * converter's Read, Write and AllocationSize delegate field by field to the converters of the
 * field types, in the record's declaration order. Read must consume fields in the same order Write
 * emits them, or later fields are misread.
 */
using System.Runtime.CompilerServices;
namespace Bralatra.Sdk.Spark;
public record MaxFee(
    MaxOnchainFee onchain, 
    uint? proportionalPpm = null
) {
}

class FfiConverterTypeMaxFee: FfiConverterRustBuffer<MaxFee> {
    /// <summary>
    /// A single shared instance is used; the converter declares no fields of its own.
    /// </summary>
    public static FfiConverterTypeMaxFee INSTANCE = new FfiConverterTypeMaxFee();

    
    override public MaxFee Read(BigEndianStream stream) {
        // Fields are read on-chain fee first, then the optional uint, matching Write.
        return new MaxFee(
            FfiConverterTypeMaxOnchainFee.INSTANCE.Read(stream),
            FfiConverterOptionalUInt32.INSTANCE.Read(stream)
        );
    }

    override public int AllocationSize(MaxFee value) {
        // The byte size is the sum of each field converter's size, so it must count exactly the
        // fields Write emits.
        return
            FfiConverterTypeMaxOnchainFee.INSTANCE.AllocationSize(value.onchain) + 
            FfiConverterOptionalUInt32.INSTANCE.AllocationSize(value.proportionalPpm);
    }

    override public void Write(MaxFee value, BigEndianStream stream) {
        FfiConverterTypeMaxOnchainFee.INSTANCE.Write(value.onchain, stream);
        FfiConverterOptionalUInt32.INSTANCE.Write(value.proportionalPpm, stream);
    }
}


public record MessageBytes(
    byte[] bytes
) {
}

class FfiConverterTypeMessageBytes: FfiConverterRustBuffer<MessageBytes> {
    public static FfiConverterTypeMessageBytes INSTANCE = new FfiConverterTypeMessageBytes();

    
    override public MessageBytes Read(BigEndianStream stream) {
        // The whole record is just the byte array, so its encoding is whatever
        // FfiConverterByteArray produces.
        return new MessageBytes(
            FfiConverterByteArray.INSTANCE.Read(stream)
        );
    }

    override public int AllocationSize(MessageBytes value) {
        return
            FfiConverterByteArray.INSTANCE.AllocationSize(value.bytes);
    }

    override public void Write(MessageBytes value, BigEndianStream stream) {
        FfiConverterByteArray.INSTANCE.Write(value.bytes, stream);
    }
}


public record MintIssuerTokenRequest(
    System.Numerics.BigInteger amount
) {
}

class FfiConverterTypeMintIssuerTokenRequest: FfiConverterRustBuffer<MintIssuerTokenRequest> {
    public static FfiConverterTypeMintIssuerTokenRequest INSTANCE = new FfiConverterTypeMintIssuerTokenRequest();

    
    override public MintIssuerTokenRequest Read(BigEndianStream stream) {
        // The BigInteger amount is encoded solely by FfiConverterTypeu128.
        return new MintIssuerTokenRequest(
            FfiConverterTypeu128.INSTANCE.Read(stream)
        );
    }

    override public int AllocationSize(MintIssuerTokenRequest value) {
        return
            FfiConverterTypeu128.INSTANCE.AllocationSize(value.amount);
    }

    override public void Write(MintIssuerTokenRequest value, BigEndianStream stream) {
        FfiConverterTypeu128.INSTANCE.Write(value.amount, stream);
    }
}
