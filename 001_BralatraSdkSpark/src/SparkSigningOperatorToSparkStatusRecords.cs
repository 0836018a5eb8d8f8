/*
 * Defines three immutable records describing a Spark signing operator, an SSP configuration and a
 * service status, each paired with a converter that moves it across a byte buffer. Each converter
 * reads fields one after another from a BigEndianStream, writes them back in the same sequence,
 * and sums the per-field sizes to size the buffer before writing. No field names or tags are
 * written, so a field's position alone identifies it. Nested and nullable values are handed to the
 * shared converters for those types.
 */
using System.Runtime.CompilerServices;

namespace Bralatra.Sdk.Spark {
public record SparkSigningOperator(
    uint id,
    string identifier,
    string address,
    string identityPublicKey,
    string? caCertPem
) {
}

/// <summary>
/// Fields are read, sized and written in declaration order: id, identifier, address,
/// identityPublicKey, caCertPem. Reordering any one of the three methods without the other two
/// misaligns every later field.
/// </summary>
class FfiConverterTypeSparkSigningOperator: FfiConverterRustBuffer<SparkSigningOperator> {
    /// <summary>
    /// Shared instance that callers use instead of constructing new converters.
    /// </summary>
    public static FfiConverterTypeSparkSigningOperator INSTANCE = new FfiConverterTypeSparkSigningOperator();

    public override SparkSigningOperator Read(BigEndianStream stream) {
        return new SparkSigningOperator(
            id: FfiConverterUInt32.INSTANCE.Read(stream),
            identifier: FfiConverterString.INSTANCE.Read(stream),
            address: FfiConverterString.INSTANCE.Read(stream),
            identityPublicKey: FfiConverterString.INSTANCE.Read(stream),
            caCertPem: FfiConverterOptionalString.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The total byte count is the sum of each field's own size, so any change to the record must
    /// add or remove a term here as well as in Read and Write.
    /// </summary>
    public override int AllocationSize(SparkSigningOperator value) {
        return 
            FfiConverterUInt32.INSTANCE.AllocationSize(value.id) +
            FfiConverterString.INSTANCE.AllocationSize(value.identifier) +
            FfiConverterString.INSTANCE.AllocationSize(value.address) +
            FfiConverterString.INSTANCE.AllocationSize(value.identityPublicKey) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.caCertPem);
    }

    public override void Write(SparkSigningOperator value, BigEndianStream stream) {
        FfiConverterUInt32.INSTANCE.Write(value.id, stream);
        FfiConverterString.INSTANCE.Write(value.identifier, stream);
        FfiConverterString.INSTANCE.Write(value.address, stream);
        FfiConverterString.INSTANCE.Write(value.identityPublicKey, stream);
        // caCertPem may be null; the optional-string converter handles that case.
        FfiConverterOptionalString.INSTANCE.Write(value.caCertPem, stream);
    }
}




public record SparkSspConfig(
    string baseUrl,
    string identityPublicKey,
    string? schemaEndpoint
) {
}

/// <summary>
/// The same positional layout rule applies: baseUrl, identityPublicKey, then the nullable
/// schemaEndpoint.
/// </summary>
class FfiConverterTypeSparkSspConfig: FfiConverterRustBuffer<SparkSspConfig> {
    public static FfiConverterTypeSparkSspConfig INSTANCE = new FfiConverterTypeSparkSspConfig();

    public override SparkSspConfig Read(BigEndianStream stream) {
        return new SparkSspConfig(
            baseUrl: FfiConverterString.INSTANCE.Read(stream),
            identityPublicKey: FfiConverterString.INSTANCE.Read(stream),
            schemaEndpoint: FfiConverterOptionalString.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(SparkSspConfig value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.baseUrl) +
            FfiConverterString.INSTANCE.AllocationSize(value.identityPublicKey) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.schemaEndpoint);
    }

    public override void Write(SparkSspConfig value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.baseUrl, stream);
        FfiConverterString.INSTANCE.Write(value.identityPublicKey, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.schemaEndpoint, stream);
    }
}




public record SparkStatus(
    ServiceStatus status,
    ulong lastUpdated
) {
}

/// <summary>
/// status comes first and is delegated to the ServiceStatus converter, followed by lastUpdated as
/// an unsigned 64-bit value.
/// </summary>
class FfiConverterTypeSparkStatus: FfiConverterRustBuffer<SparkStatus> {
    public static FfiConverterTypeSparkStatus INSTANCE = new FfiConverterTypeSparkStatus();

    public override SparkStatus Read(BigEndianStream stream) {
        return new SparkStatus(
            status: FfiConverterTypeServiceStatus.INSTANCE.Read(stream),
            lastUpdated: FfiConverterUInt64.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(SparkStatus value) {
        return 
            FfiConverterTypeServiceStatus.INSTANCE.AllocationSize(value.status) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.lastUpdated);
    }

    public override void Write(SparkStatus value, BigEndianStream stream) {
        FfiConverterTypeServiceStatus.INSTANCE.Write(value.status, stream);
        FfiConverterUInt64.INSTANCE.Write(value.lastUpdated, stream);
    }
}




}
