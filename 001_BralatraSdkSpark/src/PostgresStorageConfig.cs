/*
 * Holds the settings for Postgres storage and turns them into a big-endian byte stream and back.
 * The converter handles each field with that field type's own shared converter instance, in one
 * fixed order. Read, AllocationSize and Write must all follow that same order, so the bytes one
 * side writes can be read by the other.
 */
using System.Runtime;

namespace Bralatra.Sdk.Spark;

/// <summary>
/// The three timeouts and the root CA PEM text are nullable and go through optional converters. The
/// other fields are always present.
/// </summary>
public record PostgresStorageConfig(
    string connectionString, 
    uint maxPoolSize, 
    ulong? waitTimeoutSecs, 
    ulong? createTimeoutSecs, 
    ulong? recycleTimeoutSecs, 
    PoolQueueMode queueMode, 
    string? rootCaPem, 
    bool runMigration
) {
}

class FfiConverterTypePostgresStorageConfig: FfiConverterRustBuffer<PostgresStorageConfig> {
    public static FfiConverterTypePostgresStorageConfig INSTANCE = new();

    public override PostgresStorageConfig Read(BigEndianStream stream) {
        // Fields are read in constructor order. If this order differs from Write, every later
        // field is decoded from the wrong bytes.
        return new PostgresStorageConfig(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterUInt32.INSTANCE.Read(stream),
            FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            FfiConverterTypePoolQueueMode.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterBoolean.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(PostgresStorageConfig value) {
        // The size is the sum of each field's size from the same converters Write uses, so it
        // matches the bytes Write emits.
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.connectionString) +
            FfiConverterUInt32.INSTANCE.AllocationSize(value.maxPoolSize) +
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.waitTimeoutSecs) +
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.createTimeoutSecs) +
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.recycleTimeoutSecs) +
            FfiConverterTypePoolQueueMode.INSTANCE.AllocationSize(value.queueMode) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.rootCaPem) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.runMigration);
    }

    public override void Write(PostgresStorageConfig value, BigEndianStream stream) {
            // This order must match Read and AllocationSize. A new field has to go in at the same
            // position in all three.
            FfiConverterString.INSTANCE.Write(value.connectionString, stream);
            FfiConverterUInt32.INSTANCE.Write(value.maxPoolSize, stream);
            FfiConverterOptionalUInt64.INSTANCE.Write(value.waitTimeoutSecs, stream);
            FfiConverterOptionalUInt64.INSTANCE.Write(value.createTimeoutSecs, stream);
            FfiConverterOptionalUInt64.INSTANCE.Write(value.recycleTimeoutSecs, stream);
            FfiConverterTypePoolQueueMode.INSTANCE.Write(value.queueMode, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.rootCaPem, stream);
            FfiConverterBoolean.INSTANCE.Write(value.runMigration, stream);
    }
}
