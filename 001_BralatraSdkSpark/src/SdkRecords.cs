/*
 * Defines the deposit, claim error, stable balance and fee limit records the wallet returns or
 * takes, with converters that write each one to a byte stream and read it back. Each converter's
 * Read, AllocationSize and Write must visit the same fields in the same order and widths, since
 * fields sit back to back without names. Optional values carry a leading byte, 0 for absent and 1
 * for present, and arrays carry a leading count. MaxOnchainFee goes across as a numeric tag
 * followed by its single u64 payload.
 */
using System;
using System.Linq;
using System.Numerics;

namespace Bralatra.Sdk.Spark;

#nullable enable

/// <summary>
/// An on-chain deposit to the wallet's static deposit address, keyed by txid and vout.
/// </summary>
public record DepositInfo(
    string txid,
    uint vout,
    ulong amountSats,
    uint confirmations,
    /// Set when a claim was tried and refused; the deposit is not tried again on its own.
    DepositClaimError? claimError
) {
}

internal class FfiConverterTypeDepositInfo: FfiConverterRustBuffer<DepositInfo> {
    public static FfiConverterTypeDepositInfo INSTANCE = new FfiConverterTypeDepositInfo();

    public override DepositInfo Read(BigEndianStream stream) {
        // Reads in the order txid, vout, amountSats, confirmations, claimError, the same order
        // Write uses, and passes them positionally in the record's parameter order.
        return new DepositInfo(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterUInt32.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterUInt32.INSTANCE.Read(stream),
            FfiConverterOptionalTypeDepositClaimError.INSTANCE.Read(stream));
    }

    public override int AllocationSize(DepositInfo value) {
        // The fixed part is 4 for vout, 8 for amountSats and 4 for confirmations. A deposit with
        // no claimError therefore takes the string's size plus 17 bytes: 16 for those fields and 1
        // for the absent marker.
        return FfiConverterString.INSTANCE.AllocationSize(value.txid) + 4 + 8 + 4 +
            FfiConverterOptionalTypeDepositClaimError.INSTANCE.AllocationSize(value.claimError);
    }

    public override void Write(DepositInfo value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.txid, stream);
        FfiConverterUInt32.INSTANCE.Write(value.vout, stream);
        FfiConverterUInt64.INSTANCE.Write(value.amountSats, stream);
        FfiConverterUInt32.INSTANCE.Write(value.confirmations, stream);
        FfiConverterOptionalTypeDepositClaimError.INSTANCE.Write(value.claimError, stream);
    }
}

internal class FfiConverterSequenceTypeDepositInfo: FfiConverterRustBuffer<DepositInfo[]> {
    public static FfiConverterSequenceTypeDepositInfo INSTANCE = new FfiConverterSequenceTypeDepositInfo();

    public override DepositInfo[] Read(BigEndianStream stream) {
        // The 4-byte count comes first and sizes the array before any element is read; a count of
        // 0 gives an empty array and reads nothing more.
        var result = new DepositInfo[stream.ReadInt()];
        for (int i = 0; i < result.Length; i++) {
            result[i] = FfiConverterTypeDepositInfo.INSTANCE.Read(stream);
        }
        return result;
    }

    public override int AllocationSize(DepositInfo[] value) {
        // 4 for the count plus each element's own size, so an empty array takes 4 bytes.
        return 4 + value.Sum(item => FfiConverterTypeDepositInfo.INSTANCE.AllocationSize(item));
    }

    public override void Write(DepositInfo[] value, BigEndianStream stream) {
        stream.WriteInt(value.Length);
        value.ForEach(item => FfiConverterTypeDepositInfo.INSTANCE.Write(item, stream));
    }
}

/// <summary>
/// Why a deposit's claim was refused: the fee it needs at the fee rate of the time.
/// </summary>
public record DepositClaimError(
    string message,
    ulong requiredFeeSats,
    ulong requiredFeeRateSatPerVbyte
) {
}

internal class FfiConverterOptionalTypeDepositClaimError: FfiConverterRustBuffer<DepositClaimError?> {
    public static FfiConverterOptionalTypeDepositClaimError INSTANCE = new FfiConverterOptionalTypeDepositClaimError();

    public override DepositClaimError? Read(BigEndianStream stream) {
        // Only 0 means absent; any other marker byte is taken as present, and the three fields
        // follow.
        if (stream.ReadByte() == 0) {
            return null;
        }
        // The record's fields are read inline here, in the same order Write uses: message,
        // requiredFeeSats, requiredFeeRateSatPerVbyte.
        return new DepositClaimError(FfiConverterString.INSTANCE.Read(stream), FfiConverterUInt64.INSTANCE.Read(stream), FfiConverterUInt64.INSTANCE.Read(stream));
    }

    public override int AllocationSize(DepositClaimError? value) {
        // 1 marker byte, plus the message's size and 16 for the two u64 fees when a value is
        // present; null takes 1 byte.
        return value == null ? 1 : 1 + FfiConverterString.INSTANCE.AllocationSize(value.message) + 16;
    }

    public override void Write(DepositClaimError? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
            return;
        }
        stream.WriteByte(1);
        FfiConverterString.INSTANCE.Write(value.message, stream);
        FfiConverterUInt64.INSTANCE.Write(value.requiredFeeSats, stream);
        FfiConverterUInt64.INSTANCE.Write(value.requiredFeeRateSatPerVbyte, stream);
    }
}

/// <summary>
/// Stable Balance: the label conversions go to (Unset when off) and the stable token held, in its
/// base units.
/// </summary>
public record StableBalanceState(
    StableBalanceActiveLabel activeLabel,
    BigInteger balance,
    byte decimals
) {
}

internal class FfiConverterTypeStableBalanceState: FfiConverterRustBuffer<StableBalanceState> {
    public static FfiConverterTypeStableBalanceState INSTANCE = new FfiConverterTypeStableBalanceState();

    public override StableBalanceState Read(BigEndianStream stream) {
        // activeLabel first, then balance as a 128-bit value, then decimals as a single byte.
        return new StableBalanceState(
            FfiConverterTypeStableBalanceActiveLabel.INSTANCE.Read(stream),
            FfiConverterTypeu128.INSTANCE.Read(stream),
            FfiConverterUInt8.INSTANCE.Read(stream));
    }

    public override int AllocationSize(StableBalanceState value) {
        return FfiConverterTypeStableBalanceActiveLabel.INSTANCE.AllocationSize(value.activeLabel) +
            FfiConverterTypeu128.INSTANCE.AllocationSize(value.balance) + 1;
    }

    public override void Write(StableBalanceState value, BigEndianStream stream) {
        FfiConverterTypeStableBalanceActiveLabel.INSTANCE.Write(value.activeLabel, stream);
        FfiConverterTypeu128.INSTANCE.Write(value.balance, stream);
        FfiConverterUInt8.INSTANCE.Write(value.decimals, stream);
    }
}

/// <summary>
/// An on-chain fee limit: a fixed amount, a fee rate, or the network-recommended rate plus a
/// leeway.
/// </summary>
public record MaxOnchainFee {
    /// <summary>
    /// Every case carries exactly one u64, so the wire form is always a tag followed by 8 bytes.
    /// </summary>
    public record Fixed(ulong amount) : MaxOnchainFee;
    public record Rate(ulong satPerVbyte) : MaxOnchainFee;
    public record NetworkRecommended(ulong leewaySatPerVbyte) : MaxOnchainFee;
}

internal class FfiConverterTypeMaxOnchainFee: FfiConverterRustBuffer<MaxOnchainFee> {
    public static FfiConverterTypeMaxOnchainFee INSTANCE = new FfiConverterTypeMaxOnchainFee();

    public override MaxOnchainFee Read(BigEndianStream stream) {
        // The payload is read before the tag is checked, because all cases share one layout; an
        // unknown tag still uses up all 12 bytes before the throw.
        var tag = stream.ReadInt();
        var value = FfiConverterUInt64.INSTANCE.Read(stream);
        switch (tag) {
            // Tags start at 1 and must match the ones Write uses below.
            case 1: return new MaxOnchainFee.Fixed(value);
            case 2: return new MaxOnchainFee.Rate(value);
            case 3: return new MaxOnchainFee.NetworkRecommended(value);
            default: throw new InternalException($"invalid enum value '{tag}' in FfiConverterTypeMaxOnchainFee.Read()");
        }
    }

    public override int AllocationSize(MaxOnchainFee value) {
        // The same for every case: a 4-byte tag plus an 8-byte payload. Example: Rate(5) is
        // written as tag 2 and then 5, 12 bytes in all.
        return 4 + 8;
    }

    public override void Write(MaxOnchainFee value, BigEndianStream stream) {
        // Maps each case to its tag and payload; the default arm catches any value that is not one
        // of the three cases, including a bare MaxOnchainFee.
        var (tag, payload) = value switch {
            MaxOnchainFee.Fixed v => (1, v.amount),
            MaxOnchainFee.Rate v => (2, v.satPerVbyte),
            MaxOnchainFee.NetworkRecommended v => (3, v.leewaySatPerVbyte),
            _ => throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeMaxOnchainFee.Write()"),
        };
        stream.WriteInt(tag);
        FfiConverterUInt64.INSTANCE.Write(payload, stream);
    }
}

internal class FfiConverterOptionalTypeMaxOnchainFee: FfiConverterRustBuffer<MaxOnchainFee?> {
    public static FfiConverterOptionalTypeMaxOnchainFee INSTANCE = new FfiConverterOptionalTypeMaxOnchainFee();

    public override MaxOnchainFee? Read(BigEndianStream stream) {
        // Any nonzero marker is taken as present.
        return stream.ReadByte() == 0 ? null : FfiConverterTypeMaxOnchainFee.INSTANCE.Read(stream);
    }

    public override int AllocationSize(MaxOnchainFee? value) {
        // A present value is the 1 marker plus the tagged fee, so Rate(5) takes 13 bytes here and
        // null takes 1.
        return value == null ? 1 : 1 + FfiConverterTypeMaxOnchainFee.INSTANCE.AllocationSize(value);
    }

    public override void Write(MaxOnchainFee? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
            return;
        }
        stream.WriteByte(1);
        FfiConverterTypeMaxOnchainFee.INSTANCE.Write(value, stream);
    }
}
