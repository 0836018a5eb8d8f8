/*
 * Converts allowance, token optimization and transfer authorization records to and from a
 * big-endian byte stream, one converter class per record type. Each converter has three steps.
 * Read rebuilds a record field by field. AllocationSize adds up the sizes of its fields. Write
 * emits the same fields in the same order. Every field is handed to the converter for its own
 * type, such as strings, integers, optionals, sequences or nested records, so a record's bytes are
 * just its fields' bytes placed one after another. Read, AllocationSize and Write must all list
 * the fields in the same order, or the stream will be misread.
 */
using System;
namespace Bralatra.Sdk.Spark;

internal class FfiConverterTypeTokenAllowance: FfiConverterRustBuffer<TokenAllowance> {
    /// <summary>
    /// Shared instance of this converter, in the same way that this converter itself calls the
    /// INSTANCE of each field converter.
    /// </summary>
    public static FfiConverterTypeTokenAllowance INSTANCE = new FfiConverterTypeTokenAllowance();

    /// <summary>
    /// C# evaluates arguments left to right, so the stream is read in constructor-parameter order:
    /// four strings, two limits, a u128, a string sequence, two UInt64 values, an optional UInt64
    /// and a status.
    /// </summary>
    public override TokenAllowance Read(BigEndianStream stream) {
        return new TokenAllowance(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterTypeTokenAllowanceLimit.INSTANCE.Read(stream),
            FfiConverterTypeTokenAllowanceLimit.INSTANCE.Read(stream),
            FfiConverterTypeu128.INSTANCE.Read(stream),
            FfiConverterSequenceString.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            FfiConverterTypeTokenAllowanceStatus.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The total is only the sum of the field sizes, with no extra header counted here, so it has
    /// to cover exactly the fields that Write emits.
    /// </summary>
    public override int AllocationSize(TokenAllowance value) {
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.id) +
            FfiConverterString.INSTANCE.AllocationSize(value.ownerAddress) +
            FfiConverterString.INSTANCE.AllocationSize(value.spenderAddress) +
            FfiConverterString.INSTANCE.AllocationSize(value.tokenIdentifier) +
            FfiConverterTypeTokenAllowanceLimit.INSTANCE.AllocationSize(value.maxPerPayment) +
            FfiConverterTypeTokenAllowanceLimit.INSTANCE.AllocationSize(value.maxTotal) +
            FfiConverterTypeu128.INSTANCE.AllocationSize(value.spentAmount) +
            FfiConverterSequenceString.INSTANCE.AllocationSize(value.allowedRecipients) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.expiryTime) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.createdAt) +
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.revokedAt) +
            FfiConverterTypeTokenAllowanceStatus.INSTANCE.AllocationSize(value.status)
        );
    }

    /// <summary>
    /// The field order matches Read exactly; moving or dropping a line here without changing Read
    /// would shift every later field.
    /// </summary>
    public override void Write(TokenAllowance value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.id, stream);
        FfiConverterString.INSTANCE.Write(value.ownerAddress, stream);
        FfiConverterString.INSTANCE.Write(value.spenderAddress, stream);
        FfiConverterString.INSTANCE.Write(value.tokenIdentifier, stream);
        // Both limit fields go through the nested limit converter, maxPerPayment first and then
        // maxTotal.
        FfiConverterTypeTokenAllowanceLimit.INSTANCE.Write(value.maxPerPayment, stream);
        FfiConverterTypeTokenAllowanceLimit.INSTANCE.Write(value.maxTotal, stream);
        FfiConverterTypeu128.INSTANCE.Write(value.spentAmount, stream);
        FfiConverterSequenceString.INSTANCE.Write(value.allowedRecipients, stream);
        FfiConverterUInt64.INSTANCE.Write(value.expiryTime, stream);
        FfiConverterUInt64.INSTANCE.Write(value.createdAt, stream);
        // revokedAt is the only optional field in this record, so it goes through the optional
        // UInt64 converter rather than the plain one.
        FfiConverterOptionalUInt64.INSTANCE.Write(value.revokedAt, stream);
        FfiConverterTypeTokenAllowanceStatus.INSTANCE.Write(value.status, stream);
    }
}




/// <summary>
/// Positional record, so two configs compare equal when autoEnabled and both counts match.
/// </summary>
public record TokenOptimizationConfig (
    bool autoEnabled, 
    uint targetOutputCount, 
    uint minOutputsThreshold
) : IEquatable<TokenOptimizationConfig>;

internal class FfiConverterTypeTokenOptimizationConfig: FfiConverterRustBuffer<TokenOptimizationConfig> {
    public static FfiConverterTypeTokenOptimizationConfig INSTANCE = new FfiConverterTypeTokenOptimizationConfig();

    /// <summary>
    /// Reads one boolean, then two UInt32 values; the first fills targetOutputCount and the second
    /// fills minOutputsThreshold.
    /// </summary>
    public override TokenOptimizationConfig Read(BigEndianStream stream) {
        return new TokenOptimizationConfig(
            FfiConverterBoolean.INSTANCE.Read(stream),
            FfiConverterUInt32.INSTANCE.Read(stream),
            FfiConverterUInt32.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Three fixed-width fields, so the size is the same for every value.
    /// </summary>
    public override int AllocationSize(TokenOptimizationConfig value) {
        return (
            FfiConverterBoolean.INSTANCE.AllocationSize(value.autoEnabled) +
            FfiConverterUInt32.INSTANCE.AllocationSize(value.targetOutputCount) +
            FfiConverterUInt32.INSTANCE.AllocationSize(value.minOutputsThreshold)
        );
    }

    /// <summary>
    /// Writes the fields in the same order Read consumes them: flag, target count, then threshold.
    /// </summary>
    public override void Write(TokenOptimizationConfig value, BigEndianStream stream) {
        FfiConverterBoolean.INSTANCE.Write(value.autoEnabled, stream);
        FfiConverterUInt32.INSTANCE.Write(value.targetOutputCount, stream);
        FfiConverterUInt32.INSTANCE.Write(value.minOutputsThreshold, stream);
    }
}




/// <summary>
/// Pre-fetched stream authorization data for an incoming token transfer.
///
/// Present when a transfer stream currently or historically targeted
/// this recipient. Transfers without stream authorization data should
/// not be claimed by the recipient.
/// </summary>
public record TransferAuthorization (
    /// <summary>
    /// Payment alias under which the transfer stream was created (on
    /// the stream creator's gateway). Alphanumeric, lowercase,
    /// optionally containing dots or dashes.
    /// </summary>
    string username, 
    /// <summary>
    /// Hex-encoded `secp256k1` public key of the stream creator.
    /// </summary>
    string pubkey, 
    /// <summary>
    /// Schnorr signature over the transfer id, produced by the stream
    /// creator during stream creation. Hex-encoded `BIP-340`
    /// signature.
    /// </summary>
    string signature, 
    /// <summary>
    /// Domain of the gateway that owns the stream creator's
    /// `username`.
    /// </summary>
    string domain, 
    /// <summary>
    /// Unix timestamp (seconds) of the stream creator's signature. Part of the
    /// `payment-register:{username}:{timestamp}` canonical message.
    /// </summary>
    ulong timestamp
) : IEquatable<TransferAuthorization>;

/// <summary>
/// Shared converter instance for transfer authorization records.
/// </summary>
internal class FfiConverterTypeTransferAuthorization: FfiConverterRustBuffer<TransferAuthorization> {
    public static FfiConverterTypeTransferAuthorization INSTANCE = new FfiConverterTypeTransferAuthorization();

    /// <summary>
    /// The four strings arrive in the order username, pubkey, signature, domain, followed by the
    /// timestamp as an unsigned 64-bit value.
    /// </summary>
    public override TransferAuthorization Read(BigEndianStream stream) {
        return new TransferAuthorization(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// String sizes depend on their content, so this result changes from one authorization to the
    /// next.
    /// </summary>
    public override int AllocationSize(TransferAuthorization value) {
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.username) +
            FfiConverterString.INSTANCE.AllocationSize(value.pubkey) +
            FfiConverterString.INSTANCE.AllocationSize(value.signature) +
            FfiConverterString.INSTANCE.AllocationSize(value.domain) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.timestamp)
        );
    }

    /// <summary>
    /// The timestamp is written last, after the four strings, to match Read.
    /// </summary>
    public override void Write(TransferAuthorization value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.username, stream);
        FfiConverterString.INSTANCE.Write(value.pubkey, stream);
        FfiConverterString.INSTANCE.Write(value.signature, stream);
        FfiConverterString.INSTANCE.Write(value.domain, stream);
        FfiConverterUInt64.INSTANCE.Write(value.timestamp, stream);
    }
}
