using System;
using System.Numerics;

namespace BTCPayServer.Plugins.Flint.Sdk;

/// <summary>
/// The amount limits the receiving provider quotes. A bound left unset is
/// not checked.
/// </summary>
public sealed record SparkCrossChainLimits(
    BigInteger? MinAmount,
    BigInteger? MaxAmount,
    ulong? MinUsdCents,
    ulong? MaxUsdCents)
{
    /// <summary>
    /// Whether an amount, given in USD, falls inside the USD bounds.
    /// </summary>
    public bool AdmitsUsd(decimal usd)
    {
        // Zero and negative amounts are refused even when no bound is set.
        if (usd <= 0m)
        {
            return false;
        }
        // Cents keep any fraction rather than being rounded, so 12.345 USD becomes 1234.5 cents
        // and fails a minimum of 1235.
        var cents = usd * 100m;
        // Both bounds are inclusive, so an amount equal to a bound is admitted.
        if (MinUsdCents is { } min && cents < min)
        {
            return false;
        }
        if (MaxUsdCents is { } max && cents > max)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Whether an amount in base units falls inside the amount bounds.
    /// </summary>
    public bool AdmitsAmount(BigInteger baseUnits)
    {
        // As with USD, a non-positive amount never passes, whatever the bounds.
        if (baseUnits <= BigInteger.Zero)
        {
            return false;
        }
        // Bounds are inclusive, so exactly MinAmount or MaxAmount is admitted.
        if (MinAmount is { } min && baseUnits < min)
        {
            return false;
        }
        if (MaxAmount is { } max && baseUnits > max)
        {
            return false;
        }
        return true;
    }
}

/// <summary>
/// An amount outside the range the receiving provider quotes, on the nearer
/// side of it.
/// </summary>
public sealed record SparkAmountOutOfRange(
    bool TooSmall,
    BigInteger? BoundAmount,
    ulong? BoundUsdCents);

/// <summary>
/// One chain and asset pair the wallet can receive from by cross-chain
/// swap.
/// </summary>
public sealed record SparkCrossChainReceiveRoute(
    SparkCrossChainProvider Provider,
    string Chain,
    string ChainId,
    string Asset,
    string ContractAddress,
    uint Decimals,
    bool LandsAsBitcoin,
    bool LandsAsToken,
    SparkCrossChainLimits BitcoinLimits = null,
    object Handle = null)
{
    /// <summary>
    /// A short, user-facing name for the route.
    /// </summary>
    public string Describe() => $"{Asset} on {Chain}";
}

/// <summary>
/// A quoted cross-chain receive.
/// </summary>
public sealed record SparkCrossChainReceiveQuote(
    SparkCrossChainReceiveRoute Route,
    string DepositAddress,
    BigInteger DepositAmount,
    BigInteger ExpectedReceivedAmount,
    string DestinationAsset,
    string TokenIdentifier,
    BigInteger ServiceFeeAmount,
    string ServiceFeeAsset,
    DateTimeOffset ExpiresAt,
    string PaymentRequest);
