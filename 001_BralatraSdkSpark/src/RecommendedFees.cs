/*
 * Defines a record holding five fee rates, plus a converter that moves it through a big-endian
 * stream as five consecutive unsigned 64-bit integers. Read, Write and AllocationSize each walk
 * the fields in the same fixed order: fastest, half-hour, hour, economy, minimum. Read and Write
 * must keep that shared order, or values land in the wrong fields.
 */
using System.Runtime.CompilerServices;

namespace Bralatra.Sdk.Spark;



/**
 * Recommended fees for Bitcoin transactions.
 */
public record RecommendedFees(
    /**
          * Fee in sat/vbyte for fastest confirmation (next block).
          */
        ulong fastestFee, 
    /**
          * Fee in sat/vbyte for confirmation within ~30 minutes (3 blocks).
          */
        ulong halfHourFee, 
    /**
          * Fee in sat/vbyte for confirmation within ~1 hour (6 blocks).
          */
        ulong hourFee, 
    /**
          * Fee in sat/vbyte for confirmation within ~1 day (144 blocks).
          */
        ulong economyFee, 
    /**
          * Minimum fee in sat/vbyte.
          */
        ulong minimumFee
) {
}

class FfiConverterTypeRecommendedFees: FfiConverterRustBuffer<RecommendedFees> {
    public static FfiConverterTypeRecommendedFees INSTANCE = new FfiConverterTypeRecommendedFees();

    public override RecommendedFees Read(BigEndianStream stream) {
        // C# evaluates named arguments in the order they are written, so each Read call takes the
        // next 64-bit value from the stream in that order.
        return new RecommendedFees(
            fastestFee: FfiConverterUInt64.INSTANCE.Read(stream),
            halfHourFee: FfiConverterUInt64.INSTANCE.Read(stream),
            hourFee: FfiConverterUInt64.INSTANCE.Read(stream),
            economyFee: FfiConverterUInt64.INSTANCE.Read(stream),
            minimumFee: FfiConverterUInt64.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The total is the sum of the five field sizes, and it has to match what Write puts into the
    /// stream.
    /// </summary>
    public override int AllocationSize(RecommendedFees value) {
        return (
            FfiConverterUInt64.INSTANCE.AllocationSize(value.fastestFee) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.halfHourFee) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.hourFee) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.economyFee) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.minimumFee)
        );
    }

    /// <summary>
    /// The fields are written in the order Read expects, and reordering these calls would swap fee
    /// tiers when the value is read back.
    /// </summary>
    public override void Write(RecommendedFees value, BigEndianStream stream) {
            FfiConverterUInt64.INSTANCE.Write(value.fastestFee, stream);
            FfiConverterUInt64.INSTANCE.Write(value.halfHourFee, stream);
            FfiConverterUInt64.INSTANCE.Write(value.hourFee, stream);
            FfiConverterUInt64.INSTANCE.Write(value.economyFee, stream);
            FfiConverterUInt64.INSTANCE.Write(value.minimumFee, stream);
    }
}
