/*
 * Defines the records and enums that describe unilateral-exit transactions and per-transaction
 * verdicts, along with the converters that move them to and from a BigEndianStream. Each converter
 * exposes a static INSTANCE with Read, AllocationSize and Write. AllocationSize must add up
 * exactly the bytes that Write emits, and Read must consume fields in the same order Write
 * produces them, so all three change together. Plain enums go on the wire as a 4-byte int equal to
 * ordinal plus one. Verdicts go as a 4-byte tag followed by any payload, and arrays as a 4-byte
 * count followed by each element.
 */
#nullable enable

#pragma warning disable 105
#pragma warning restore 105
#pragma warning disable CS8981

#pragma warning disable 1591

using System;
using System.Runtime.CompilerServices;
using System.Linq;

namespace Bralatra.Sdk.Spark {
/// <summary>
/// The converter builds this record positionally, so the parameter order here is also the wire
/// order; nodeId, cpfpTxHex and csvTimelockBlocks go through optional converters, while the other
/// fields are always present.
/// </summary>
public record UnilateralExitTransaction (
    UnilateralExitTxKind kind,
    string? nodeId,
    string txid,
    string txHex,
    string? cpfpTxHex,
    uint? csvTimelockBlocks,
    string[] dependsOn,
    ExitTransactionStatus status
) {
}

class FfiConverterTypeUnilateralExitTransaction: FfiConverterRustBuffer<UnilateralExitTransaction> {
    public static FfiConverterTypeUnilateralExitTransaction INSTANCE = new FfiConverterTypeUnilateralExitTransaction();

    /// <summary>
    /// Arguments are read in record-parameter order; txid and txHex are both plain strings, so
    /// swapping their reads or the record's parameters would compile but silently exchange the two
    /// values.
    /// </summary>
    public override UnilateralExitTransaction Read(BigEndianStream stream) {
        return new UnilateralExitTransaction(
            FfiConverterTypeUnilateralExitTxKind.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalUInt32.INSTANCE.Read(stream),
            FfiConverterSequenceString.INSTANCE.Read(stream),
            FfiConverterTypeExitTransactionStatus.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Sums each field's encoded size in the same order Write emits them, so the buffer sized from
    /// this total fits the write exactly.
    /// </summary>
    public override int AllocationSize(UnilateralExitTransaction value) {
        return 
            FfiConverterTypeUnilateralExitTxKind.INSTANCE.AllocationSize(value.kind) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.nodeId) +
            FfiConverterString.INSTANCE.AllocationSize(value.txid) +
            FfiConverterString.INSTANCE.AllocationSize(value.txHex) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.cpfpTxHex) +
            FfiConverterOptionalUInt32.INSTANCE.AllocationSize(value.csvTimelockBlocks) +
            FfiConverterSequenceString.INSTANCE.AllocationSize(value.dependsOn) +
            FfiConverterTypeExitTransactionStatus.INSTANCE.AllocationSize(value.status);
    }

    /// <summary>
    /// Must mirror Read field for field; adding a record parameter means touching Read,
    /// AllocationSize and this method together.
    /// </summary>
    public override void Write(UnilateralExitTransaction value, BigEndianStream stream) {
            FfiConverterTypeUnilateralExitTxKind.INSTANCE.Write(value.kind, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.nodeId, stream);
            FfiConverterString.INSTANCE.Write(value.txid, stream);
            FfiConverterString.INSTANCE.Write(value.txHex, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.cpfpTxHex, stream);
            FfiConverterOptionalUInt32.INSTANCE.Write(value.csvTimelockBlocks, stream);
            FfiConverterSequenceString.INSTANCE.Write(value.dependsOn, stream);
            FfiConverterTypeExitTransactionStatus.INSTANCE.Write(value.status, stream);
    }
}

public enum UnilateralExitRedoReason {
    OnChainStateDiverged
}

class FfiConverterTypeUnilateralExitRedoReason : FfiConverterRustBuffer<UnilateralExitRedoReason> {
    public static FfiConverterTypeUnilateralExitRedoReason INSTANCE = new FfiConverterTypeUnilateralExitRedoReason();

    public override UnilateralExitRedoReason Read(BigEndianStream stream) {
        // The wire carries ordinal plus one, so wire 1 becomes 0, which is OnChainStateDiverged;
        // wire 0 or 2 becomes -1 or 1, neither is defined, and the read throws InternalException.
        var value = stream.ReadInt() - 1;
        if (Enum.IsDefined(typeof(UnilateralExitRedoReason), value)) {
            return (UnilateralExitRedoReason)value;
        } else {
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeUnilateralExitRedoReason.Read()", value));
        }
    }

    public override int AllocationSize(UnilateralExitRedoReason value) {
        // Every value is a single 4-byte int regardless of which member it is.
        return 4;
    }

    public override void Write(UnilateralExitRedoReason value, BigEndianStream stream) {
        // Inverse of Read's offset: OnChainStateDiverged (0) is written as 1.
        stream.WriteInt((int)value + 1);
    }
}

/// <summary>
/// Wire values follow declaration order: FanOut is 1, Node 2, Refund 3, Sweep 4; inserting or
/// reordering members changes the encoding on both sides.
/// </summary>
public enum UnilateralExitTxKind {
    
    FanOut,
    Node,
    Refund,
    Sweep
}

class FfiConverterTypeUnilateralExitTxKind : FfiConverterRustBuffer<UnilateralExitTxKind> {
    public static FfiConverterTypeUnilateralExitTxKind INSTANCE = new FfiConverterTypeUnilateralExitTxKind();

    public override UnilateralExitTxKind Read(BigEndianStream stream) {
        // Same plus-one scheme: wire 4 maps to ordinal 3, which is Sweep; wire 5 maps to 4, which
        // is not defined, so Read throws.
        var value = stream.ReadInt() - 1;
        if (Enum.IsDefined(typeof(UnilateralExitTxKind), value)) {
            return (UnilateralExitTxKind)value;
        } else {
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeUnilateralExitTxKind.Read()", value));
        }
    }

    public override int AllocationSize(UnilateralExitTxKind value) {
        return 4;
    }

    public override void Write(UnilateralExitTxKind value, BigEndianStream stream) {
        stream.WriteInt((int)value + 1);
    }
}

/// <summary>
/// Verdict on a single exit transaction.
/// </summary>
public record UnilateralExitVerdict {
    public record Valid: UnilateralExitVerdict
    {
        public Valid() : base() {
        }
        
    }
    
    public record Done: UnilateralExitVerdict
    {
        public Done() : base() {
        }
        
    }
    
    /// <summary>
    /// Only this case carries a payload, so it is the only one whose encoding is longer than its
    /// tag.
    /// </summary>
    public record Redo(
        UnilateralExitRedoReason reason) : UnilateralExitVerdict
    {
    }
    
}

class FfiConverterTypeUnilateralExitVerdict : FfiConverterRustBuffer<UnilateralExitVerdict>
{
    public static FfiConverterRustBuffer<UnilateralExitVerdict> INSTANCE = new FfiConverterTypeUnilateralExitVerdict();

    public override UnilateralExitVerdict Read(BigEndianStream stream)
    {
        // The tag is not offset like the plain enums: 1 is Valid, 2 is Done, and 3 is Redo, which
        // is followed by its reason; any other tag throws.
        var value = stream.ReadInt();
        switch (value)
        {
            case 1:
            return new UnilateralExitVerdict.Valid();
            case 2:
            return new UnilateralExitVerdict.Done();
            case 3:
            return new UnilateralExitVerdict.Redo(
                FfiConverterTypeUnilateralExitRedoReason.INSTANCE.Read(stream)
                );
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeUnilateralExitVerdict.Read()", value));
        }
    }

    /// <summary>
    /// Valid and Done take only the 4-byte tag; Redo takes the tag plus the reason's 4 bytes, so 8
    /// in total.
    /// </summary>
    public override int AllocationSize(UnilateralExitVerdict value)
    {
        switch (value)
            {
                case UnilateralExitVerdict.Valid:
                    return 4;
                case UnilateralExitVerdict.Done:
                    return 4;
                case UnilateralExitVerdict.Redo:
                    return 4
                        + FfiConverterTypeUnilateralExitRedoReason.INSTANCE.AllocationSize(((UnilateralExitVerdict.Redo)value).reason);
            
            // Reached for null or for an instance of the base record itself, since neither matches
            // any of the three case patterns.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeUnilateralExitVerdict.AllocationSize()", value));
        }
    }

    public override void Write(UnilateralExitVerdict value, BigEndianStream stream)
    {
        switch (value)
        {
            case UnilateralExitVerdict.Valid:
                stream.WriteInt(1);
                break;
            case UnilateralExitVerdict.Done:
                stream.WriteInt(2);
                break;
            case UnilateralExitVerdict.Redo:
                // The tag is written before the reason so that Read can choose the case before it
                // consumes the payload.
                stream.WriteInt(3);
                FfiConverterTypeUnilateralExitRedoReason.INSTANCE.Write(((UnilateralExitVerdict.Redo)value).reason, stream);
                break;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeUnilateralExitVerdict.Write()", value));
        }
    }
}

/// <summary>
/// Encodes leaf arrays as a count followed by each leaf, through the leaf converter's INSTANCE.
/// </summary>
class FfiConverterSequenceTypeUnilateralExitLeaf: FfiConverterRustBuffer<UnilateralExitLeaf[]> {
    public static FfiConverterSequenceTypeUnilateralExitLeaf INSTANCE = new FfiConverterSequenceTypeUnilateralExitLeaf();

    public override UnilateralExitLeaf[] Read(BigEndianStream stream) {
        // The count is read first and sizes the array; a count of 0 returns an empty array without
        // touching the element converter.
        var length = stream.ReadInt();
        if (length == 0) {
            return [];
        }
        var result = new UnilateralExitLeaf[length];
        var reader = FfiConverterTypeUnilateralExitLeaf.INSTANCE;
        for (var i = 0; i < length; i++) {
            result[i] = reader.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(UnilateralExitLeaf[] value) {
        var sizeForLength = 4;
        // A null array costs only the 4-byte count, matching Write, which emits 0 for it; a null
        // therefore reads back as an empty array, not null.
        if (value == null) {
            return sizeForLength;
        }
        var allocationSizeFn = FfiConverterTypeUnilateralExitLeaf.INSTANCE.AllocationSize;
        // The total is 4 plus the sum of each leaf's own size, so a two-leaf array of 20 and 30
        // bytes needs 54.
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }

    public override void Write(UnilateralExitLeaf[] value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }
        // The count must precede the elements because Read allocates the result array from it
        // before reading any leaf.
        stream.WriteInt(value.Length);
        var writerFn = FfiConverterTypeUnilateralExitLeaf.INSTANCE.Write;
        value.ForEach(item => writerFn(item, stream));
    }
}

/// <summary>
/// Same count-then-elements scheme as the leaf array, applied to exit transactions and delegating
/// each element to the transaction converter.
/// </summary>
class FfiConverterSequenceTypeUnilateralExitTransaction: FfiConverterRustBuffer<UnilateralExitTransaction[]> {
    public static FfiConverterSequenceTypeUnilateralExitTransaction INSTANCE = new FfiConverterSequenceTypeUnilateralExitTransaction();

    public override UnilateralExitTransaction[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        if (length == 0) {
            return [];
        }
        var result = new UnilateralExitTransaction[length];
        var reader = FfiConverterTypeUnilateralExitTransaction.INSTANCE;
        for (var i = 0; i < length; i++) {
            result[i] = reader.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(UnilateralExitTransaction[] value) {
        var sizeForLength = 4;
        // Null is sized as an empty array, consistent with Write emitting count 0 for it.
        if (value == null) {
            return sizeForLength;
        }
        var allocationSizeFn = FfiConverterTypeUnilateralExitTransaction.INSTANCE.AllocationSize;
        // Each element's size includes its variable-length strings and optional fields, so the sum
        // has to be taken per item rather than multiplied by a fixed width.
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }

    public override void Write(UnilateralExitTransaction[] value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }
        // Elements are written in array order, and Read fills indexes from 0 upward, so order is
        // preserved across a round trip.
        stream.WriteInt(value.Length);
        var writerFn = FfiConverterTypeUnilateralExitTransaction.INSTANCE.Write;
        value.ForEach(item => writerFn(item, stream));
    }
}



}
