/*
 * Defines two records, a batch send preparation result and a proxy setting, with converters that
 * move them across a foreign-function boundary as big-endian byte streams. Each converter has a
 * shared INSTANCE and handles its record's fields one after another through per-field converters.
 * Read, AllocationSize and Write must cover the same fields in the same order, because the stream
 * carries no field names.
 */
using System.Runtime.CompilerServices;
using Bralatra.Sdk.Spark;

namespace Bralatra.Sdk.Spark {
public record PrepareSendBatchResponse(ResolvedBatchRecipient[] recipients, BatchTotal[] totals);

class FfiConverterTypePrepareSendBatchResponse: FfiConverterRustBuffer<PrepareSendBatchResponse> {
    public static FfiConverterTypePrepareSendBatchResponse INSTANCE = new FfiConverterTypePrepareSendBatchResponse();

    /// <summary>
    /// C# evaluates constructor arguments left to right, so the recipients sequence is read before
    /// the totals sequence, matching Write.
    /// </summary>
    override public PrepareSendBatchResponse Read(BigEndianStream stream) {
        return new PrepareSendBatchResponse(
            FfiConverterSequenceTypeResolvedBatchRecipient.INSTANCE.Read(stream),
            FfiConverterSequenceTypeBatchTotal.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Sums the encoded size of each field so a buffer can be sized before Write fills it.
    /// </summary>
    override public int AllocationSize(PrepareSendBatchResponse value) {
        return (
            FfiConverterSequenceTypeResolvedBatchRecipient.INSTANCE.AllocationSize(value.recipients) +
            FfiConverterSequenceTypeBatchTotal.INSTANCE.AllocationSize(value.totals)
        );
    }

    override public void Write(PrepareSendBatchResponse value, BigEndianStream stream) {
            FfiConverterSequenceTypeResolvedBatchRecipient.INSTANCE.Write(value.recipients, stream);
            FfiConverterSequenceTypeBatchTotal.INSTANCE.Write(value.totals, stream);
    }


}
/// <summary>
/// Username and password are null when not given, and their converter writes that null case as
/// well.
/// </summary>
public record ProxyConfig(string host, ushort port, string? username = null, string? password = null);

class FfiConverterTypeProxyConfig: FfiConverterRustBuffer<ProxyConfig> {
    public static FfiConverterTypeProxyConfig INSTANCE = new FfiConverterTypeProxyConfig();

    /// <summary>
    /// Fields are read in the order host, port, username, password, the same order Write emits
    /// them.
    /// </summary>
    override public ProxyConfig Read(BigEndianStream stream) {
        return new ProxyConfig(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterUInt16.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream)
        );
    }

    override public int AllocationSize(ProxyConfig value) {
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.host) +
            FfiConverterUInt16.INSTANCE.AllocationSize(value.port) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.username) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.password)
        );
    }

    /// <summary>
    /// Adding or reordering a field here needs the same change in Read and AllocationSize.
    /// </summary>
    override public void Write(ProxyConfig value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.host, stream);
            FfiConverterUInt16.INSTANCE.Write(value.port, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.username, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.password, stream);
    }


}

}
