#nullable enable
using System;
using System.Collections.Generic;
using System.Linq;
using BTCPayServer.Payments;

namespace BTCPayServer.Plugins.Flint.Services;

/// <summary>
/// A stablecoin the checkout takes, with its own payment method.
/// </summary>
public sealed record StablecoinAsset(string Symbol)
{
    public PaymentMethodId PaymentMethodId { get; } = new(Symbol + "-SPARK");
}

/// <summary>
/// The stablecoins the plug-in takes (USDC and USDT), their payment methods, and the names and
/// icons of the chains they can be sent on.
/// </summary>
public static class StablecoinPayments
{
    public static StablecoinAsset USDC { get; } = new("USDC");
    public static StablecoinAsset USDT { get; } = new("USDT");
    public static IReadOnlyList<StablecoinAsset> Assets { get; } = new[] { USDC, USDT };

    // Keys are lowercase, as the checkout lowercases a chain before it looks it up.
    private static readonly Dictionary<string, string> ChainNames = new()
    {
        ["ethereum"] = "Ethereum",
        ["solana"] = "Solana",
        ["tron"] = "Tron",
        ["base"] = "Base",
        ["arbitrum"] = "Arbitrum",
        ["optimism"] = "Optimism",
        ["polygon"] = "Polygon",
        ["avalanche"] = "Avalanche",
        ["bsc"] = "BNB Smart Chain",
    };

    /// <summary>Icon of each chain, relative to the app's base path.</summary>
    public static IEnumerable<KeyValuePair<string, string>> NetworkIconPaths
        => ChainNames.Keys.Select(chain => KeyValuePair.Create(chain, $"Resources/flint/img/{chain}.svg"));

    public static StablecoinAsset? For(PaymentMethodId? paymentMethodId)
        => Assets.FirstOrDefault(asset => asset.PaymentMethodId == paymentMethodId);

    public static string TokenIcon(StablecoinAsset asset) => $"Resources/flint/img/{asset.Symbol.ToLowerInvariant()}.svg";

    /// <summary>The chain's display name; a chain without one is shown as it is.</summary>
    public static string ChainName(string chain)
        => ChainNames.TryGetValue(chain.ToLowerInvariant(), out var name) ? name : chain;
}
