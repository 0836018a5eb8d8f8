/*
 * Defines exit-related value types and converters that move them to and from a big-endian stream.
 * Each converter writes a four-byte integer tag, starting at 1, followed by the fields of that
 * case. Read switches on that tag, then reads the fields in the same order Write emits them.
 * AllocationSize must return exactly the byte count Write produces, so all three methods change
 * together when a case or field changes. Unknown tags and unmatched values raise
 * InternalException.
 */
using System;
using System.Runtime.CompilerServices;
#pragma warning disable 219
#pragma warning disable 168
namespace Bralatra.Sdk.Spark;

/// <summary>
/// Tags on the wire come from the converter's switch cases: All is 1, RecoverableOnly is 2 and
/// Specific is 3. Reordering these nested records does not change the encoding, but editing those
/// case numbers does.
/// </summary>
public record ExitLeafSelection {
    public record All : ExitLeafSelection {}
    public record RecoverableOnly : ExitLeafSelection {}
    public record Specific(String[] leafIds) : ExitLeafSelection {}
}

class FfiConverterTypeExitLeafSelection: FfiConverterRustBuffer<ExitLeafSelection> {
    /// <summary>
    /// Shared singleton, typed as the base converter so callers use it through the generic
    /// interface.
    /// </summary>
    public static FfiConverterRustBuffer<ExitLeafSelection> INSTANCE = new FfiConverterTypeExitLeafSelection();

    public override ExitLeafSelection Read(BigEndianStream stream) {
        // The tag comes first, and only Specific has a payload after it.
        var value = stream.ReadInt();
        switch(value) {
            case 1: return new ExitLeafSelection.All();
            case 2: return new ExitLeafSelection.RecoverableOnly();
            case 3: return new ExitLeafSelection.Specific(
                FfiConverterSequenceString.INSTANCE.Read(stream)
                );
            // Any tag outside 1 to 3, including 0 or a negative value, throws rather than falling
            // back to a default case.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeExitLeafSelection.Read()", value));
        }
    }

    /// <summary>
    /// Example: All or RecoverableOnly is just the 4-byte tag, while Specific is 4 plus whatever
    /// the string-sequence converter computes for leafIds.
    /// </summary>
    public override int AllocationSize(ExitLeafSelection value) {
        switch(value) {
            case ExitLeafSelection.All:
                return 4;
        
            case ExitLeafSelection.RecoverableOnly:
                return 4;
        
            case ExitLeafSelection.Specific(var leafIds):
                return 4
                      + FfiConverterSequenceString.INSTANCE.AllocationSize(leafIds);
        
            // A null value also lands here, because neither type patterns nor positional patterns
            // match null.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeExitLeafSelection.AllocationSize()", value));
        }
    }

    public override void Write(ExitLeafSelection value, BigEndianStream stream) {
        switch(value) {
            case ExitLeafSelection.All:
                stream.WriteInt(1);
                break;
            case ExitLeafSelection.RecoverableOnly:
                stream.WriteInt(2);
                break;
            case ExitLeafSelection.Specific(var leafIds):
                stream.WriteInt(3);
                // The array follows the tag directly, in the position Read expects it.
                FfiConverterSequenceString.INSTANCE.Write(leafIds, stream);
                break;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeExitLeafSelection.Write()", value));
        }
    }
}




/// <summary>
/// Encoded as ordinal plus one, so CONFIRMED is 1 and CANCELLED is 2.
/// </summary>
public enum ExitNodeConfirmation {
    CONFIRMED,
    CANCELLED
}

class FfiConverterTypeExitNodeConfirmation: FfiConverterRustBuffer<ExitNodeConfirmation> {
    public static FfiConverterTypeExitNodeConfirmation INSTANCE = new FfiConverterTypeExitNodeConfirmation();

    public override ExitNodeConfirmation Read(BigEndianStream stream) {
        // Subtracting 1 maps the one-based wire value back to the member, so 2 becomes 1, which is
        // CANCELLED. An incoming 0 or 3 becomes -1 or 2, fails IsDefined and throws, and the
        // message reports the adjusted number, not the raw one.
        var value = stream.ReadInt() - 1;
        if (Enum.IsDefined(typeof(ExitNodeConfirmation), value)) {
            return (ExitNodeConfirmation)value;
        } else {
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeExitNodeConfirmation.Read()", value));
        }
    }

    public override int AllocationSize(ExitNodeConfirmation value) {
        // Fixed size, since every member is written as a single four-byte integer.
        return 4;
    }

    public override void Write(ExitNodeConfirmation value, BigEndianStream stream) {
        stream.WriteInt((int)value + 1);
    }
}



public record ExitRefundState {
    /// <summary>
    /// blockHeight is nullable, so it is encoded with the optional UInt32 converter rather than the
    /// plain one used for vout.
    /// </summary>
    public record OnChain(String txHex, UInt32 vout, UInt64 valueSats, UInt32? blockHeight) : ExitRefundState {}
    public record Swept : ExitRefundState {}
}

class FfiConverterTypeExitRefundState: FfiConverterRustBuffer<ExitRefundState> {
    public static FfiConverterRustBuffer<ExitRefundState> INSTANCE = new FfiConverterTypeExitRefundState();

    public override ExitRefundState Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            // Fields are read as txHex, vout, valueSats, blockHeight. This order must match Write
            // exactly, or values would be read into the wrong fields.
            case 1: return new ExitRefundState.OnChain(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterUInt32.INSTANCE.Read(stream),
                FfiConverterUInt64.INSTANCE.Read(stream),
                FfiConverterOptionalUInt32.INSTANCE.Read(stream)
                );
            // Swept has no payload, so nothing is read after the tag.
            case 2: return new ExitRefundState.Swept();
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeExitRefundState.Read()", value));
        }
    }

    public override int AllocationSize(ExitRefundState value) {
        switch(value) {
            // The size is the 4-byte tag plus each field's own converter size. The result varies
            // with the length of txHex and with whether blockHeight is present.
            case ExitRefundState.OnChain(var txHex, var vout, var valueSats, var blockHeight):
                return 4
                      + FfiConverterString.INSTANCE.AllocationSize(txHex)
                      + FfiConverterUInt32.INSTANCE.AllocationSize(vout)
                      + FfiConverterUInt64.INSTANCE.AllocationSize(valueSats)
                      + FfiConverterOptionalUInt32.INSTANCE.AllocationSize(blockHeight);
        
            case ExitRefundState.Swept:
                return 4;
        
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeExitRefundState.AllocationSize()", value));
        }
    }

    public override void Write(ExitRefundState value, BigEndianStream stream) {
        switch(value) {
            // Deconstructs the record so each field goes to its converter in the order Read
            // consumes them.
            case ExitRefundState.OnChain(var txHex, var vout, var valueSats, var blockHeight):
                stream.WriteInt(1);
                FfiConverterString.INSTANCE.Write(txHex, stream);
                FfiConverterUInt32.INSTANCE.Write(vout, stream);
                FfiConverterUInt64.INSTANCE.Write(valueSats, stream);
                FfiConverterOptionalUInt32.INSTANCE.Write(blockHeight, stream);
                break;
            case ExitRefundState.Swept:
                stream.WriteInt(2);
                break;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeExitRefundState.Write()", value));
        }
    }
}




/// <summary>
/// Of the five cases, only Confirmed and WaitingForTimelock carry data, each a nullable UInt32
/// height.
/// </summary>
public record ExitTransactionStatus {
    public record Confirmed(UInt32? blockHeight) : ExitTransactionStatus {}
    public record Ready : ExitTransactionStatus {}
    public record WaitingForDependencies : ExitTransactionStatus {}
    public record WaitingForTimelock(UInt32? spendableAtHeight) : ExitTransactionStatus {}
    public record Unverified : ExitTransactionStatus {}
}
