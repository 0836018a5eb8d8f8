/*
 * Converts Spark SDK status, derivation and kind types to and from the big-endian byte buffer used
 * at the FFI boundary. Each converter has three operations that must agree: Read decodes a 4-byte
 * integer tag and then any payload, AllocationSize predicts how many bytes Write will emit, and
 * Write emits the tag and then the payload. The record hierarchies ExitTransactionStatus and
 * ExternalFrostDerivation give each variant its own 1-based tag and hand payload fields to other
 * converters. The plain enums put their member's numeric value plus one on the wire. Unknown tags
 * or variants raise InternalException.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Diagnostics.CodeAnalysis;

namespace Bralatra.Sdk.Spark;

class FfiConverterTypeExitTransactionStatus : FfiConverterRustBuffer<ExitTransactionStatus> {
    /// <summary>
    /// One shared object serves all calls, since the converter keeps no per-call state.
    /// </summary>
    public static FfiConverterRustBuffer<ExitTransactionStatus> INSTANCE = new FfiConverterTypeExitTransactionStatus();

    public override ExitTransactionStatus Read(BigEndianStream stream) {
        
        // The tag comes first, and only tags 1 and 4 are followed by a payload, so Write must keep
        // exactly this order.
        var value = stream.ReadInt();
        switch(value) {
            // The Confirmed block height may be absent, and its presence marker and value layout
            // come from FfiConverterOptionalUInt32.
            case 1: return new ExitTransactionStatus.Confirmed(FfiConverterOptionalUInt32.INSTANCE.Read(stream));
            case 2: return new ExitTransactionStatus.Ready();
            case 3: return new ExitTransactionStatus.WaitingForDependencies();
            case 4: return new ExitTransactionStatus.WaitingForTimelock(FfiConverterOptionalUInt32.INSTANCE.Read(stream));
            case 5: return new ExitTransactionStatus.Unverified();
            // Any tag outside 1–5, such as 0 or 6, throws after the 4 tag bytes have already been
            // consumed from the stream.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeExitTransactionStatus.Read()", value));
        }
        
    }

    /// <summary>
    /// Returns 4 bytes for the tag plus the payload size, so Ready, WaitingForDependencies and
    /// Unverified each give exactly 4.
    /// </summary>
    public override int AllocationSize(ExitTransactionStatus value) {
        switch(value){
            case ExitTransactionStatus.Confirmed(var blockHeight):
                // The optional height's size depends on whether a value is present, which the
                // optional converter decides.
                return 4
                + FfiConverterOptionalUInt32.INSTANCE.AllocationSize(blockHeight);
            case ExitTransactionStatus.Ready:
                return 4;
            case ExitTransactionStatus.WaitingForDependencies:
                return 4;
            case ExitTransactionStatus.WaitingForTimelock(var spendableAtHeight):
                return 4
                + FfiConverterOptionalUInt32.INSTANCE.AllocationSize(spendableAtHeight);
            case ExitTransactionStatus.Unverified:
                return 4;
            // Reached for null or for any ExitTransactionStatus subtype not listed above, so a new
            // variant needs a case here as well as in Read and Write.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeExitTransactionStatus.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Tags written here must match the Read switch: Confirmed → 1, Ready → 2,
    /// WaitingForDependencies → 3, WaitingForTimelock → 4, Unverified → 5.
    /// </summary>
    public override void Write(ExitTransactionStatus value, BigEndianStream stream) {
        switch(value){
            case ExitTransactionStatus.Confirmed(var blockHeight):
                stream.WriteInt(1);
                FfiConverterOptionalUInt32.INSTANCE.Write(blockHeight, stream);
                break;
            case ExitTransactionStatus.Ready:
                stream.WriteInt(2);
                break;
            case ExitTransactionStatus.WaitingForDependencies:
                stream.WriteInt(3);
                break;
            case ExitTransactionStatus.WaitingForTimelock(var spendableAtHeight):
                stream.WriteInt(4);
                FfiConverterOptionalUInt32.INSTANCE.Write(spendableAtHeight, stream);
                break;
            case ExitTransactionStatus.Unverified:
                stream.WriteInt(5);
                break;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeExitTransactionStatus.Write()", value));
        }
    }


    
}




/// <summary>
/// External signing of key derivation for frost signing.
/// </summary>
public record ExternalFrostDerivation {
    
    /// <summary>
    /// A bare ExternalFrostDerivation that is none of the nested variants matches no converter
    /// case, so serialising it throws InternalException.
    /// </summary>
    public ExternalFrostDerivation() {
    }
    
    /// <summary>
    /// For signing intent leaves.
    /// </summary>
    public record SigningLeaf(
        ExternalTreeNodeId @leafId
    ) : ExternalFrostDerivation {
    }
    
    /// <summary>
    /// For unilateral static deposit exit uses.
    /// </summary>
    public record StaticDeposit(
        uint @index
    ) : ExternalFrostDerivation {
    }
    
    /// <summary>
    /// For HTLC preimage hash uses.
    /// </summary>
    public record HtlcPreimage : ExternalFrostDerivation {
        
    }
    
    /// <summary>
    /// For identity key uses.
    /// </summary>
    public record Identity : ExternalFrostDerivation {
        
    }
    
}


class FfiConverterTypeExternalFrostDerivation : FfiConverterRustBuffer<ExternalFrostDerivation> {
    public static FfiConverterRustBuffer<ExternalFrostDerivation> INSTANCE = new FfiConverterTypeExternalFrostDerivation();

    public override ExternalFrostDerivation Read(BigEndianStream stream) {
        
        var value = stream.ReadInt();
        switch(value) {
            // The leaf id payload is decoded by the ExternalTreeNodeId converter immediately after
            // the tag.
            case 1: return new ExternalFrostDerivation.SigningLeaf(
                FfiConverterTypeExternalTreeNodeId.INSTANCE.Read(stream)
                );
            // The deposit index is read as an unsigned 32-bit value.
            case 2: return new ExternalFrostDerivation.StaticDeposit(
                FfiConverterUInt32.INSTANCE.Read(stream)
                );
            case 3: return new ExternalFrostDerivation.HtlcPreimage();
            case 4: return new ExternalFrostDerivation.Identity();
            // Tags outside 1–4 throw, and the message reports the raw wire tag.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeExternalFrostDerivation.Read()", value));
        }
        
    }

    /// <summary>
    /// For StaticDeposit, the result is 4 plus whatever FfiConverterUInt32 reports for the index;
    /// HtlcPreimage and Identity carry no payload and give 4.
    /// </summary>
    public override int AllocationSize(ExternalFrostDerivation value) {
        switch(value){
            case ExternalFrostDerivation.SigningLeaf(var _v1):
                return 4
                + FfiConverterTypeExternalTreeNodeId.INSTANCE.AllocationSize(_v1);
            case ExternalFrostDerivation.StaticDeposit(var _v1):
                return 4
                + FfiConverterUInt32.INSTANCE.AllocationSize(_v1);
            case ExternalFrostDerivation.HtlcPreimage:
                return 4;
            case ExternalFrostDerivation.Identity:
                return 4;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeExternalFrostDerivation.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Writes tag 1–4 in the same mapping Read uses, followed by the payload for SigningLeaf or
    /// StaticDeposit only.
    /// </summary>
    public override void Write(ExternalFrostDerivation value, BigEndianStream stream) {
        switch(value){
            case ExternalFrostDerivation.SigningLeaf(var _v1):
                stream.WriteInt(1);
                FfiConverterTypeExternalTreeNodeId.INSTANCE.Write(_v1, stream);
                break;
            case ExternalFrostDerivation.StaticDeposit(var _v1):
                stream.WriteInt(2);
                FfiConverterUInt32.INSTANCE.Write(_v1, stream);
                break;
            case ExternalFrostDerivation.HtlcPreimage:
                stream.WriteInt(3);
                break;
            case ExternalFrostDerivation.Identity:
                stream.WriteInt(4);
                break;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeExternalFrostDerivation.Write()", value));
        }
    }


    
}




class FfiConverterTypeExternalSparkInvoiceKind: FfiConverterRustBuffer<ExternalSparkInvoiceKind> {
    public static FfiConverterTypeExternalSparkInvoiceKind INSTANCE = new FfiConverterTypeExternalSparkInvoiceKind();

    public override ExternalSparkInvoiceKind Read(BigEndianStream stream) {
        // The wire tag is 1-based, while the enum value is compared as written minus one, so wire
        // 1 becomes 0. The error message therefore shows the shifted value, not the raw tag.
        var value = stream.ReadInt() - 1;
        // Rejects any shifted value that names no ExternalSparkInvoiceKind member, including 0 on
        // the wire, which becomes -1.
        if (!Enum.IsDefined(typeof(ExternalSparkInvoiceKind), value)) {
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeExternalSparkInvoiceKind.Read()", value));
        }
        return (ExternalSparkInvoiceKind)value;
        
    }

    public override int AllocationSize(ExternalSparkInvoiceKind value) {
        // Every member encodes as just the 4-byte tag.
        return 4;
    }

    public override void Write(ExternalSparkInvoiceKind value, BigEndianStream stream) {
        // Inverse of Read: a member with value 0 is written as 1.
        stream.WriteInt((int)value + 1);
    }
}



class FfiConverterTypeExternalTokenTransactionKind: FfiConverterRustBuffer<ExternalTokenTransactionKind> {
    public static FfiConverterTypeExternalTokenTransactionKind INSTANCE = new FfiConverterTypeExternalTokenTransactionKind();

    public override ExternalTokenTransactionKind Read(BigEndianStream stream) {
        // Same 1-based shift as the other plain enums, so wire 3 becomes value 2.
        var value = stream.ReadInt() - 1;
        // Values with no matching ExternalTokenTransactionKind member throw instead of producing
        // an undefined enum value.
        if (!Enum.IsDefined(typeof(ExternalTokenTransactionKind), value)) {
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeExternalTokenTransactionKind.Read()", value));
        }
        return (ExternalTokenTransactionKind)value;
        
    }

    public override int AllocationSize(ExternalTokenTransactionKind value) {
        return 4;
    }

    public override void Write(ExternalTokenTransactionKind value, BigEndianStream stream) {
        // Adds one back so that Read's subtraction restores the original member.
        stream.WriteInt((int)value + 1);
    }
}



class FfiConverterTypeFeePolicy: FfiConverterRustBuffer<FeePolicy> {
    public static FfiConverterTypeFeePolicy INSTANCE = new FfiConverterTypeFeePolicy();

    public override FeePolicy Read(BigEndianStream stream) {
        // Wire tag minus one gives the FeePolicy value, so a wire 2 becomes value 1.
        var value = stream.ReadInt() - 1;
        // Guards against tags beyond the defined FeePolicy members and against a zero tag.
        if (!Enum.IsDefined(typeof(FeePolicy), value)) {
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeFeePolicy.Read()", value));
        }
        return (FeePolicy)value;
        
    }

    public override int AllocationSize(FeePolicy value) {
        // A FeePolicy always takes exactly 4 bytes, with no payload.
        return 4;
    }

    public override void Write(FeePolicy value, BigEndianStream stream) {
        // Writes the member's numeric value plus one, which matches the decoding in Read.
        stream.WriteInt((int)value + 1);
    }
}
