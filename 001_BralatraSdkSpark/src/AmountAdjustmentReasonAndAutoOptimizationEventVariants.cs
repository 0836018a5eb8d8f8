/*
 * Converts an enum of amount adjustment reasons and a set of auto-optimization event records to
 * and from a big-endian byte stream. Each converter reads a 4-byte int tag, writes that same tag,
 * and reports a byte size through AllocationSize. Read, AllocationSize and Write must agree on tag
 * numbers and on field order. Enum tags are offset by one from the C# values. Event variants are
 * tagged 1 to 6 in declaration order, and each variant's fields follow its tag.
 */
using System;
using System.Runtime.CompilerServices;

using Bralatra.Sdk.Spark;




using System.Runtime;

namespace Bralatra.Sdk.Spark {
internal class FfiConverterTypeAmountAdjustmentReason: FfiConverterRustBuffer<AmountAdjustmentReason> {
    public static FfiConverterTypeAmountAdjustmentReason INSTANCE = new FfiConverterTypeAmountAdjustmentReason();

    public override AmountAdjustmentReason Read(BigEndianStream stream) {
        // The wire tag is one more than the enum's integer value, so tag 1 reads back as value 0,
        // and Write adds the one back. A tag that maps to no defined member throws here instead of
        // yielding an undefined enum value.
        var value = stream.ReadInt() - 1;
        if (!Enum.IsDefined(typeof(AmountAdjustmentReason), value)) {
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeAmountAdjustmentReason.Read()", value));
        }
        return (AmountAdjustmentReason)value;
    }

    public override int AllocationSize(AmountAdjustmentReason value) {
        // The size is fixed at the 4 bytes of the int tag, whatever the value.
        return 4;
    }

    public override void Write(AmountAdjustmentReason value, BigEndianStream stream) {
        stream.WriteInt((int)value + 1);
    }
}




/// <summary>
/// Each nested record is one event variant. The converter below matches on these exact types, so a
/// new variant needs its own tag in Read, AllocationSize and Write.
/// </summary>
public record AutoOptimizationEvent: System.IEquatable<AutoOptimizationEvent>{
    
    public record Started(uint totalRounds) : AutoOptimizationEvent {
    }
    /// <summary>
    /// Fields are encoded in this order, currentRound before totalRounds.
    /// </summary>
    public record RoundCompleted(uint currentRound, uint totalRounds) : AutoOptimizationEvent {
    }
    public record Completed : AutoOptimizationEvent {
    }
    public record Cancelled : AutoOptimizationEvent {
    }
    public record Failed(string error) : AutoOptimizationEvent {
    }
    public record Skipped : AutoOptimizationEvent {
    }
}

internal class FfiConverterTypeAutoOptimizationEvent: FfiConverterRustBuffer<AutoOptimizationEvent> {
    public static FfiConverterRustBuffer<AutoOptimizationEvent> INSTANCE = new FfiConverterTypeAutoOptimizationEvent();

    public override AutoOptimizationEvent Read(BigEndianStream stream) {
        // The tag picks the variant, and its payload fields are read right after it in order. For
        // example, RoundCompleted(2, 5) arrives as tag 2, then 2, then 5, each as a UInt32.
        var value = stream.ReadInt();
        switch (value) {
            case 1: return new AutoOptimizationEvent.Started(
                FfiConverterUInt32.INSTANCE.Read(stream));
            case 2: return new AutoOptimizationEvent.RoundCompleted(
                FfiConverterUInt32.INSTANCE.Read(stream),
                FfiConverterUInt32.INSTANCE.Read(stream));
            case 3: return new AutoOptimizationEvent.Completed();
            case 4: return new AutoOptimizationEvent.Cancelled();
            case 5: return new AutoOptimizationEvent.Failed(
                FfiConverterString.INSTANCE.Read(stream));
            case 6: return new AutoOptimizationEvent.Skipped();
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeAutoOptimizationEvent.Read()", value));
        }
    }

    public override int AllocationSize(AutoOptimizationEvent value) {
        switch(value) { 
            // The size is 4 bytes for the tag plus each field's size from its own converter.
            // Variants without fields are just the 4-byte tag.
            case AutoOptimizationEvent.Started(var totalrounds): return 4
                + FfiConverterUInt32.INSTANCE.AllocationSize(totalrounds);
            case AutoOptimizationEvent.RoundCompleted(var currentround, var totalrounds): return 4
                + FfiConverterUInt32.INSTANCE.AllocationSize(currentround)
                + FfiConverterUInt32.INSTANCE.AllocationSize(totalrounds);
            case AutoOptimizationEvent.Completed: return 4
                ;
            case AutoOptimizationEvent.Cancelled: return 4
                ;
            case AutoOptimizationEvent.Failed(var error): return 4
                + FfiConverterString.INSTANCE.AllocationSize(error);
            case AutoOptimizationEvent.Skipped: return 4
                ;
            // A null value, or any subtype not listed above, falls through to here and throws.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeAutoOptimizationEvent.AllocationSize()", value));
        }
    }

    public override void Write(AutoOptimizationEvent value, BigEndianStream stream) {
        switch (value) {
            case AutoOptimizationEvent.Started(var totalrounds): 
                stream.WriteInt(1);
                FfiConverterUInt32.INSTANCE.Write(totalrounds, stream);
                break;
            // The write order must mirror Read, so currentRound is written before totalRounds.
            case AutoOptimizationEvent.RoundCompleted(var currentround, var totalrounds): 
                stream.WriteInt(2);
                FfiConverterUInt32.INSTANCE.Write(currentround, stream);
                FfiConverterUInt32.INSTANCE.Write(totalrounds, stream);
                break;
            case AutoOptimizationEvent.Completed: 
                stream.WriteInt(3);
                break;
            case AutoOptimizationEvent.Cancelled: 
                stream.WriteInt(4);
                break;
            case AutoOptimizationEvent.Failed(var error): 
                stream.WriteInt(5);
                FfiConverterString.INSTANCE.Write(error, stream);
                break;
            case AutoOptimizationEvent.Skipped: 
                stream.WriteInt(6);
                break;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeAutoOptimizationEvent.Write()", value));
        }
    }
}


}
