/*
 * Defines two immutable records and a converter that carries the exit-output record across the
 * native boundary by writing its five fields, in declaration order, to a big-endian stream and
 * reading them back in that same order.
 */
using Bralatra;
namespace Bralatra.Sdk.Spark {
public record StoredWatchtowerExitOutput(string txid, uint vout, ulong amountSats, string scriptPubkey, uint blockHeight);

internal class FfiConverterTypeStoredWatchtowerExitOutput: FfiConverterRustBuffer<StoredWatchtowerExitOutput> {
    /// <summary>
    /// Holds no fields, so this one shared instance serves every conversion.
    /// </summary>
    public static FfiConverterTypeStoredWatchtowerExitOutput INSTANCE = new FfiConverterTypeStoredWatchtowerExitOutput();

    public override StoredWatchtowerExitOutput Read(BigEndianStream stream) {
        // Fields must be read in exactly the order Write emits them; swapping the two strings or
        // the two uint32 values would still parse but would assign values to the wrong fields.
        return new StoredWatchtowerExitOutput(FfiConverterString.INSTANCE.Read(stream), FfiConverterUInt32.INSTANCE.Read(stream), FfiConverterUInt64.INSTANCE.Read(stream), FfiConverterString.INSTANCE.Read(stream), FfiConverterUInt32.INSTANCE.Read(stream));
    }

    public override int AllocationSize(StoredWatchtowerExitOutput value) {
        // The total is the sum of each field's encoded size, matching what Write emits.
        return FfiConverterString.INSTANCE.AllocationSize(value.txid) + FfiConverterUInt32.INSTANCE.AllocationSize(value.vout) + FfiConverterUInt64.INSTANCE.AllocationSize(value.amountSats) + FfiConverterString.INSTANCE.AllocationSize(value.scriptPubkey) + FfiConverterUInt32.INSTANCE.AllocationSize(value.blockHeight);
    }

    public override void Write(StoredWatchtowerExitOutput value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.txid, stream);
        FfiConverterUInt32.INSTANCE.Write(value.vout, stream);
        FfiConverterUInt64.INSTANCE.Write(value.amountSats, stream);
        FfiConverterString.INSTANCE.Write(value.scriptPubkey, stream);
        FfiConverterUInt32.INSTANCE.Write(value.blockHeight, stream);
    }
}


/// <summary>
/// spentAmount is a BigInteger, so it is not bounded to 64 bits as the timestamps are, and
/// revokedAt may be null.
/// </summary>
public record TokenAllowance(string id, string ownerAddress, string spenderAddress, string tokenIdentifier, TokenAllowanceLimit maxPerPayment, TokenAllowanceLimit maxTotal, System.Numerics.BigInteger spentAmount, string[] allowedRecipients, ulong expiryTime, ulong createdAt, ulong? revokedAt, TokenAllowanceStatus status);
}
