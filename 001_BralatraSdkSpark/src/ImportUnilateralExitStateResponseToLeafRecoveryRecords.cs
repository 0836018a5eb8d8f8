/*
 * Converts the unilateral exit import request and response, the leaf optimization config and the
 * leaf recovery record to and from a BigEndianStream, with one converter class per record. Each
 * converter's Read, AllocationSize and Write walk the record's fields in the same order and hand
 * each field to the converter for its type. Because the bytes carry no field names, a value comes
 * back into the right constructor argument only through its position. Moving a field in one of the
 * three methods but not the other two misaligns every field after it.
 */
namespace Bralatra.Sdk.Spark {
internal class FfiConverterTypeImportUnilateralExitStateRequest: FfiConverterRustBuffer<ImportUnilateralExitStateRequest> {
    /// <summary>
    /// Callers share this single instance, and the converter keeps no per-call state.
    /// </summary>
    public static FfiConverterTypeImportUnilateralExitStateRequest INSTANCE = new FfiConverterTypeImportUnilateralExitStateRequest();

    /// <summary>
    /// The request has only the exitState string, so reading it takes exactly one string from the
    /// stream.
    /// </summary>
    public override ImportUnilateralExitStateRequest Read(BigEndianStream stream) {
        return new ImportUnilateralExitStateRequest(
            FfiConverterString.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The size must equal what Write emits for exitState, since both go through the same string
    /// converter.
    /// </summary>
    public override int AllocationSize(ImportUnilateralExitStateRequest value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.exitState)
        ;
    }

    public override void Write(ImportUnilateralExitStateRequest value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.exitState, stream);
    }
}


/// <summary>
/// Response returned from a successful import.
/// </summary>
public record ImportUnilateralExitStateResponse(
	/// <summary>
	/// Number of leaves that were imported.
	/// </summary>
	uint importedLeaves, 
	/// <summary>
	/// Number of leaves skipped because they belong to another wallet instance.
	/// </summary>
	uint skippedForeignLeaves, 
	/// <summary>
	/// Number of leaves skipped because an equal leaf already exists with
	/// different unilateral exit material.
	/// </summary>
	uint skippedConflictingLeaves, 
	/// <summary>
	/// Number of chain entries skipped because trusted chain utxos were supplied.
	/// </summary>
	uint skippedChains) {
}

internal class FfiConverterTypeImportUnilateralExitStateResponse: FfiConverterRustBuffer<ImportUnilateralExitStateResponse> {
    public static FfiConverterTypeImportUnilateralExitStateResponse INSTANCE = new FfiConverterTypeImportUnilateralExitStateResponse();

    /// <summary>
    /// C# evaluates arguments left to right, so the four reads fill importedLeaves,
    /// skippedForeignLeaves, skippedConflictingLeaves and skippedChains in that order, matching
    /// Write.
    /// </summary>
    public override ImportUnilateralExitStateResponse Read(BigEndianStream stream) {
        return new ImportUnilateralExitStateResponse(
            FfiConverterUInt32.INSTANCE.Read(stream),
            FfiConverterUInt32.INSTANCE.Read(stream),
            FfiConverterUInt32.INSTANCE.Read(stream),
            FfiConverterUInt32.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The total is the sum of the four counters' sizes, each reported by the UInt32 converter, so
    /// it covers exactly the four writes below.
    /// </summary>
    public override int AllocationSize(ImportUnilateralExitStateResponse value) {
        return 
            FfiConverterUInt32.INSTANCE.AllocationSize(value.importedLeaves) +
            FfiConverterUInt32.INSTANCE.AllocationSize(value.skippedForeignLeaves) +
            FfiConverterUInt32.INSTANCE.AllocationSize(value.skippedConflictingLeaves) +
            FfiConverterUInt32.INSTANCE.AllocationSize(value.skippedChains)
        ;
    }

    /// <summary>
    /// All four fields are uint, so a reordering would not fail but would silently swap counts
    /// between fields.
    /// </summary>
    public override void Write(ImportUnilateralExitStateResponse value, BigEndianStream stream) {
        FfiConverterUInt32.INSTANCE.Write(value.importedLeaves, stream);
        FfiConverterUInt32.INSTANCE.Write(value.skippedForeignLeaves, stream);
        FfiConverterUInt32.INSTANCE.Write(value.skippedConflictingLeaves, stream);
        FfiConverterUInt32.INSTANCE.Write(value.skippedChains, stream);
    }
}


public record LeafOptimizationConfig(
	bool autoEnabled, 
	byte multiplicity) {
}

internal class FfiConverterTypeLeafOptimizationConfig: FfiConverterRustBuffer<LeafOptimizationConfig> {
    public static FfiConverterTypeLeafOptimizationConfig INSTANCE = new FfiConverterTypeLeafOptimizationConfig();

    /// <summary>
    /// The boolean is read before the byte, and Write keeps that order.
    /// </summary>
    public override LeafOptimizationConfig Read(BigEndianStream stream) {
        return new LeafOptimizationConfig(
            FfiConverterBoolean.INSTANCE.Read(stream),
            FfiConverterUInt8.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The size is the boolean's size plus the byte's size.
    /// </summary>
    public override int AllocationSize(LeafOptimizationConfig value) {
        return 
            FfiConverterBoolean.INSTANCE.AllocationSize(value.autoEnabled) +
            FfiConverterUInt8.INSTANCE.AllocationSize(value.multiplicity)
        ;
    }

    /// <summary>
    /// autoEnabled is written first, then multiplicity, as Read expects.
    /// </summary>
    public override void Write(LeafOptimizationConfig value, BigEndianStream stream) {
        FfiConverterBoolean.INSTANCE.Write(value.autoEnabled, stream);
        FfiConverterUInt8.INSTANCE.Write(value.multiplicity, stream);
    }
}


/// <summary>
/// The nullable fields are serialized through Optional converters. The watchtowerExitRecoveries
/// array is not nullable and goes through a sequence converter.
/// </summary>
public record LeafRecovery(
	string leafId, 
	ulong? chainCheckedAt, 
	StoredWatchtowerExitOutput? watchtowerExitOutput, 
	WatchtowerExitRecovery[] watchtowerExitRecoveries, 
	ChainTransaction? watchtowerExitSpend, 
	ChainTransaction? unilateralExitSweep) {
}

internal class FfiConverterTypeLeafRecovery: FfiConverterRustBuffer<LeafRecovery> {
    public static FfiConverterTypeLeafRecovery INSTANCE = new FfiConverterTypeLeafRecovery();

    /// <summary>
    /// Fields are read in declaration order. watchtowerExitSpend and unilateralExitSweep use the
    /// same converter type, so swapping their order would raise no error but would exchange the two
    /// transactions.
    /// </summary>
    public override LeafRecovery Read(BigEndianStream stream) {
        return new LeafRecovery(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            FfiConverterOptionalTypeStoredWatchtowerExitOutput.INSTANCE.Read(stream),
            FfiConverterSequenceTypeWatchtowerExitRecovery.INSTANCE.Read(stream),
            FfiConverterOptionalTypeChainTransaction.INSTANCE.Read(stream),
            FfiConverterOptionalTypeChainTransaction.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The total adds the six field sizes, each taken from the same converter that Write uses for
    /// that field.
    /// </summary>
    public override int AllocationSize(LeafRecovery value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.leafId) +
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.chainCheckedAt) +
            FfiConverterOptionalTypeStoredWatchtowerExitOutput.INSTANCE.AllocationSize(value.watchtowerExitOutput) +
            FfiConverterSequenceTypeWatchtowerExitRecovery.INSTANCE.AllocationSize(value.watchtowerExitRecoveries) +
            FfiConverterOptionalTypeChainTransaction.INSTANCE.AllocationSize(value.watchtowerExitSpend) +
            FfiConverterOptionalTypeChainTransaction.INSTANCE.AllocationSize(value.unilateralExitSweep)
        ;
    }

    /// <summary>
    /// The write order mirrors Read exactly: leafId, chainCheckedAt, the stored output, the
    /// recoveries sequence, then the spend and the sweep.
    /// </summary>
    public override void Write(LeafRecovery value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.leafId, stream);
        FfiConverterOptionalUInt64.INSTANCE.Write(value.chainCheckedAt, stream);
        FfiConverterOptionalTypeStoredWatchtowerExitOutput.INSTANCE.Write(value.watchtowerExitOutput, stream);
        FfiConverterSequenceTypeWatchtowerExitRecovery.INSTANCE.Write(value.watchtowerExitRecoveries, stream);
        FfiConverterOptionalTypeChainTransaction.INSTANCE.Write(value.watchtowerExitSpend, stream);
        FfiConverterOptionalTypeChainTransaction.INSTANCE.Write(value.unilateralExitSweep, stream);
    }
}
}
