#nullable enable
using System;
using System.Collections.Generic;
using BTCPayServer.Plugins.Flint.Data;
using BTCPayServer.Plugins.Flint.Sdk;

namespace BTCPayServer.Plugins.Flint.Services;

/// <summary>
/// Where the store's Lightning payment method points, compared with this store's Spark wallet.
/// OtherNode is a Lightning node that is neither Spark nor the internal one.
/// </summary>
public enum SparkLightningWiringState { Spark, StaleSpark, NotConfigured, InternalNode, OtherStoreSpark, StoreNotFound, OtherNode }

/// <summary>
/// The Deposits page: the deposit address (or why it could not be read), deposits still maturing,
/// stuck deposits with their claim errors, the store's claim settings and current fees.
/// </summary>
public sealed class SparkDepositView
{
    public IReadOnlyList<SparkDepositInfo> Stuck { get; init; } = Array.Empty<SparkDepositInfo>();
    public IReadOnlyList<SparkDepositInfo> Maturing { get; init; } = Array.Empty<SparkDepositInfo>();
    public string? Address { get; init; }
    public string? AddressError { get; init; }
    public SparkStoreSettings Settings { get; init; } = new();
    public SparkRecommendedFees? RecommendedFees { get; init; }
    public bool ClaimPolicyLooksTooLow { get; init; }

    public static SparkDepositView NotConfigured() => new() { AddressError = "This store has no Spark wallet." };
}

/// <summary>
/// The Stable Balance page's read-back.
/// </summary>
public sealed class SparkStableBalanceView
{
    public static SparkStableBalanceView NotConfigured() => new();
}

/// <summary>
/// The Stable Balance form.
/// </summary>
public class StableBalanceInput
{
}
