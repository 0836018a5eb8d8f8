/*
 * Defines a tagged record hierarchy for CPFP inputs and three plain enums, each paired with a
 * converter that reads and writes its values on a big-endian stream. Every converter keeps Read,
 * AllocationSize and Write in step: a 4-byte tag comes first, then the variant's fields in
 * declaration order. The enum converters put the zero-based ordinal plus one on the wire, and Read
 * subtracts one and rejects results that are not defined members. Callers reach each converter
 * through its static INSTANCE field.
 */
using System;

namespace Bralatra.Sdk.Spark {



/// <summary>
/// Only the three nested records are known to the converter below; any other subtype falls to its
/// default branches and throws.
/// </summary>
public record CpfpInput {
    public record P2wpkh(
        string txid, 
        uint vout, 
        ulong valueSats, 
        string pubkey
    ) : CpfpInput {
        
        
    };
    /// <summary>
    /// Has exactly the same field shape as P2wpkh, so on the wire the two differ only by tag, 1
    /// versus 2.
    /// </summary>
    public record P2tr(
        string txid, 
        uint vout, 
        ulong valueSats, 
        string pubkey
    ) : CpfpInput {
        
        
    };
    /// <summary>
    /// Replaces pubkey with a script hex string and adds signedInputWeight, which makes it a
    /// five-field variant written under tag 3.
    /// </summary>
    public record Custom(
        string txid, 
        uint vout, 
        ulong valueSats, 
        string scriptPubkeyHex, 
        ulong signedInputWeight
    ) : CpfpInput {
        
        
    };
    
}


class FfiConverterTypeCpfpInput : FfiConverterRustBuffer<CpfpInput> {
    /// <summary>
    /// Unlike the enum converters, this field is typed as the base converter rather than the
    /// concrete class.
    /// </summary>
    public static FfiConverterRustBuffer<CpfpInput> INSTANCE = new FfiConverterTypeCpfpInput();

    public override CpfpInput Read(BigEndianStream stream) {
        // The tag is read before any field, and it alone selects which variant and field list
        // follow.
        var value = stream.ReadInt();
        switch (value) {
            case 1:
            // C# evaluates arguments left to right, so the stream is consumed as txid, vout,
            // valueSats, pubkey; reordering the record's parameters would shift every later read.
            return new CpfpInput.P2wpkh(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterUInt32.INSTANCE.Read(stream),
                FfiConverterUInt64.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 2:
            return new CpfpInput.P2tr(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterUInt32.INSTANCE.Read(stream),
                FfiConverterUInt64.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 3:
            return new CpfpInput.Custom(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterUInt32.INSTANCE.Read(stream),
                FfiConverterUInt64.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterUInt64.INSTANCE.Read(stream)
                );
            default:
            // Any tag outside 1 to 3, such as 0 or 4, throws with the raw tag in the message.
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeCpfpInput.Read()", value));
        }
    }

    public override int AllocationSize(CpfpInput value) {
        switch(value) {
            case CpfpInput.P2wpkh variant_value:
            // Sizes the tag's 4 bytes plus whatever each field converter reports, so the total
            // follows the actual string lengths rather than a fixed size.
            return 4
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.txid)
                + FfiConverterUInt32.INSTANCE.AllocationSize(variant_value.vout)
                + FfiConverterUInt64.INSTANCE.AllocationSize(variant_value.valueSats)
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.pubkey)
                ;
            case CpfpInput.P2tr variant_value:
            return 4
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.txid)
                + FfiConverterUInt32.INSTANCE.AllocationSize(variant_value.vout)
                + FfiConverterUInt64.INSTANCE.AllocationSize(variant_value.valueSats)
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.pubkey)
                ;
            case CpfpInput.Custom variant_value:
            return 4
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.txid)
                + FfiConverterUInt32.INSTANCE.AllocationSize(variant_value.vout)
                + FfiConverterUInt64.INSTANCE.AllocationSize(variant_value.valueSats)
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.scriptPubkeyHex)
                + FfiConverterUInt64.INSTANCE.AllocationSize(variant_value.signedInputWeight)
                ;
            // Type patterns never match null, so a null value also ends up here and throws.
            default:
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeCpfpInput.AllocationSize()", value));
        }
    }

    public override void Write(CpfpInput value, BigEndianStream stream) {
        switch (value) {
            case CpfpInput.P2wpkh variant_value:
            // Each tag written here must equal the matching case in Read, and the fields after it
            // must keep the same order.
            stream.WriteInt(1);
            FfiConverterString.INSTANCE.Write(variant_value.txid, stream);
            FfiConverterUInt32.INSTANCE.Write(variant_value.vout, stream);
            FfiConverterUInt64.INSTANCE.Write(variant_value.valueSats, stream);
            FfiConverterString.INSTANCE.Write(variant_value.pubkey, stream);
            break;
            case CpfpInput.P2tr variant_value:
            stream.WriteInt(2);
            FfiConverterString.INSTANCE.Write(variant_value.txid, stream);
            FfiConverterUInt32.INSTANCE.Write(variant_value.vout, stream);
            FfiConverterUInt64.INSTANCE.Write(variant_value.valueSats, stream);
            FfiConverterString.INSTANCE.Write(variant_value.pubkey, stream);
            break;
            case CpfpInput.Custom variant_value:
            stream.WriteInt(3);
            FfiConverterString.INSTANCE.Write(variant_value.txid, stream);
            FfiConverterUInt32.INSTANCE.Write(variant_value.vout, stream);
            FfiConverterUInt64.INSTANCE.Write(variant_value.valueSats, stream);
            FfiConverterString.INSTANCE.Write(variant_value.scriptPubkeyHex, stream);
            FfiConverterUInt64.INSTANCE.Write(variant_value.signedInputWeight, stream);
            break;
            default:
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeCpfpInput.Write()", value));
        }
    }
}


/// <summary>
/// Members carry the implicit ordinals EVM = 0, SVM = 1 and TVM = 2, which appear on the wire as 1,
/// 2 and 3.
/// </summary>
public enum CrossChainAddressFamily {
    
    /// <summary>
    /// EVM chains (Ethereum, Arbitrum, Base, etc.)
    /// </summary>
    EVM,
    /// <summary>
    /// Solana (Solana Virtual Machine)
    /// </summary>
    SVM,
    /// <summary>
    /// Tron
    /// </summary>
    TVM
}

class FfiConverterTypeCrossChainAddressFamily : FfiConverterRustBuffer<CrossChainAddressFamily> {
    public static FfiConverterTypeCrossChainAddressFamily INSTANCE = new FfiConverterTypeCrossChainAddressFamily();

    public override CrossChainAddressFamily Read(BigEndianStream stream)
    {
        // Example: a wire value of 2 becomes 1, which is SVM; a wire value of 0 becomes -1, fails
        // IsDefined, and the message shows -1 rather than the raw 0.
        var value = stream.ReadInt() - 1;
        if (Enum.IsDefined(typeof(CrossChainAddressFamily), value))
        {
            return (CrossChainAddressFamily)value;
        }
        else {
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeCrossChainAddressFamily.Read()", value));
        }
    }

    public override int AllocationSize(CrossChainAddressFamily value)
    {
        // Fixed at 4 bytes whatever the member, because only the int ordinal is written.
        return 4;
    }

    public override void Write(CrossChainAddressFamily value, BigEndianStream stream)
    {
        // The cast performs no check, so for example TVM (2) goes out as 3, and an undefined enum
        // value would be written without any error.
        stream.WriteInt((int)value + 1);
    }
}




/// <summary>
/// Fee computation mode for cross-chain sends (Boltz only).
/// </summary>
public enum CrossChainFeeMode {
    
    /// <summary>
    /// Recipient receives exactly `amount_in`; Boltz overhead is skimmed from the withdraw.
    /// </summary>
    RECEIVER_PAYS,
    /// <summary>
    /// Sender's `amount_in` is the gross budget; the quote auto-resizes so the source
    /// debit stays within it and the recipient receives whatever remains.
    /// </summary>
    SENDER_PAYS
}

/// <summary>
/// RECEIVER_PAYS is written as 1 and SENDER_PAYS as 2, using the same plus-one mapping as the other
/// enum converters.
/// </summary>
class FfiConverterTypeCrossChainFeeMode : FfiConverterRustBuffer<CrossChainFeeMode> {
    public static FfiConverterTypeCrossChainFeeMode INSTANCE = new FfiConverterTypeCrossChainFeeMode();

    public override CrossChainFeeMode Read(BigEndianStream stream)
    {
        // Subtracting one restores the zero-based ordinal; any value outside 0 and 1 after that
        // throws.
        var value = stream.ReadInt() - 1;
        if (Enum.IsDefined(typeof(CrossChainFeeMode), value))
        {
            return (CrossChainFeeMode)value;
        }
        else {
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeCrossChainFeeMode.Read()", value));
        }
    }

    public override int AllocationSize(CrossChainFeeMode value)
    {
        return 4;
    }

    public override void Write(CrossChainFeeMode value, BigEndianStream stream)
    {
        // Inserting a member before SENDER_PAYS would change its wire value from 2 to 3, so the
        // order of the enum members is part of the format.
        stream.WriteInt((int)value + 1);
    }
}




/// <summary>
/// The cross-chain routing provider.
/// </summary>
public enum CrossChainProvider {
    
    /// <summary>
    /// BOLTZ has ordinal 0 and is written as 1; ORCHESTRA has ordinal 1 and is written as 2.
    /// </summary>
    BOLTZ,
    ORCHESTRA
}

class FfiConverterTypeCrossChainProvider : FfiConverterRustBuffer<CrossChainProvider> {
    public static FfiConverterTypeCrossChainProvider INSTANCE = new FfiConverterTypeCrossChainProvider();

    public override CrossChainProvider Read(BigEndianStream stream)
    {
        // Example: a wire value of 3 becomes 2, which is not a defined provider, so it throws
        // instead of producing an unnamed enum value.
        var value = stream.ReadInt() - 1;
        if (Enum.IsDefined(typeof(CrossChainProvider), value))
        {
            return (CrossChainProvider)value;
        }
        else {
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeCrossChainProvider.Read()", value));
        }
    }

    public override int AllocationSize(CrossChainProvider value)
    {
        return 4;
    }

    public override void Write(CrossChainProvider value, BigEndianStream stream)
    {
        // Must stay the exact inverse of Read's subtraction, or every provider would decode as its
        // neighbour.
        stream.WriteInt((int)value + 1);
    }
}


}
