/*
 * Defines three immutable records and, for each one, a converter that moves it to and from a
 * BigEndianStream one field at a time. Each converter's Write emits the fields in the record's
 * declared order. Read consumes them in that same order to call the positional constructor.
 * AllocationSize adds up the sizes that the per-field converters report. Field converters are
 * shared through their static INSTANCE members, and Webhook hands its eventTypes array to a
 * sequence converter.
 */
using System.Buffers;
using System.Diagnostics.CodeAnalysis;
#pragma warning disable 0219
#pragma warning disable 8625
namespace Bralatra.Sdk.Spark;

/// <summary>
/// Field order here fixes the wire order: the converter below reads and writes address, issuedAt,
/// then seen, so reordering or inserting a field means changing Read, Write and AllocationSize
/// together.
/// </summary>
public record WatchedDepositAddress (
    string address, 
    ulong issuedAt, 
    bool seen
) {
}


/// <summary>
/// FfiConverter for WatchedDepositAddress.
/// </summary>
internal class FfiConverterTypeWatchedDepositAddress: FfiConverterRustBuffer<WatchedDepositAddress> {
    public static FfiConverterTypeWatchedDepositAddress INSTANCE = new FfiConverterTypeWatchedDepositAddress();

    public override WatchedDepositAddress Read(BigEndianStream stream) {
        // Arguments are evaluated left to right, so each Read call advances the stream past one
        // field before the next begins; swapping two lines would misread the data.
        return new WatchedDepositAddress(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterBoolean.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Sums per-field sizes in the same sequence as Write; a field added to Write but not here
    /// would make the reported size too small.
    /// </summary>
    public override int AllocationSize(WatchedDepositAddress value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.address) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.issuedAt) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.seen);
    }

    public override void Write(WatchedDepositAddress value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.address, stream);
        FfiConverterUInt64.INSTANCE.Write(value.issuedAt, stream);
        FfiConverterBoolean.INSTANCE.Write(value.seen, stream);
    }
}


public record WatchtowerExitRecovery (
    string txid, 
    string transactionHex, 
    ulong outputAmountSats
) {
}


/// <summary>
/// FfiConverter for WatchtowerExitRecovery.
/// </summary>
internal class FfiConverterTypeWatchtowerExitRecovery: FfiConverterRustBuffer<WatchtowerExitRecovery> {
    public static FfiConverterTypeWatchtowerExitRecovery INSTANCE = new FfiConverterTypeWatchtowerExitRecovery();

    public override WatchtowerExitRecovery Read(BigEndianStream stream) {
        // Both strings are read with the same converter, so only their position separates txid
        // from transactionHex.
        return new WatchtowerExitRecovery(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(WatchtowerExitRecovery value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.txid) +
            FfiConverterString.INSTANCE.AllocationSize(value.transactionHex) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.outputAmountSats);
    }

    public override void Write(WatchtowerExitRecovery value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.txid, stream);
        FfiConverterString.INSTANCE.Write(value.transactionHex, stream);
        FfiConverterUInt64.INSTANCE.Write(value.outputAmountSats, stream);
    }
}


public record Webhook (
    string id, 
    string url, 
    WebhookEventType[] eventTypes
) {
}


/// <summary>
/// FfiConverter for Webhook.
/// </summary>
internal class FfiConverterTypeWebhook: FfiConverterRustBuffer<Webhook> {
    public static FfiConverterTypeWebhook INSTANCE = new FfiConverterTypeWebhook();

    public override Webhook Read(BigEndianStream stream) {
        // The third field is an array, so it goes through the sequence converter rather than a
        // single-value converter, and Write and AllocationSize use that same converter.
        return new Webhook(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterSequenceTypeWebhookEventType.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(Webhook value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.id) +
            FfiConverterString.INSTANCE.AllocationSize(value.url) +
            FfiConverterSequenceTypeWebhookEventType.INSTANCE.AllocationSize(value.eventTypes);
    }

    public override void Write(Webhook value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.id, stream);
        FfiConverterString.INSTANCE.Write(value.url, stream);
        FfiConverterSequenceTypeWebhookEventType.INSTANCE.Write(value.eventTypes, stream);
    }
}



#pragma warning restore 8625
#pragma warning restore 0219
