using System;
using System.Globalization;

namespace BTCPayServer.Plugins.Flint.Models;

/// <summary>
/// Renderable row for a cross-chain swap-out quote. Built once per quote via
/// <see cref="SparkCrossChainQuoteData.From"/>; amounts are formatted with the invariant
/// culture and the provider's quote id is kept so the quote can be submitted later.
/// </summary>
public sealed record SparkCrossChainQuoteData(
    string Provider,
    string Chain,
    string ChainId,
    string Asset,
    uint AssetDecimals,
    long AmountInSats,
    string AssetAmountIn,
    string EstimatedOut,
    string EstimatedOutAmount,
    string FeeAmount,
    string ServiceFeeAmount,
    string ServiceFeeAsset,
    long SourceTransferFeeSats,
    DateTimeOffset ExpiresAt,
    string ProviderQuoteId)
{
    /// <summary>
    /// Values are copied from the quote as-is. Nothing here checks ExpiresAt, so whoever submits
    /// ProviderQuoteId must compare it against the current time first.
    /// </summary>
    public static SparkCrossChainQuoteData From(BTCPayServer.Plugins.Flint.Sdk.SparkCrossChainQuote quote)
    {
        // EstimatedOut keeps the raw number for later use. EstimatedOutAmount is the quote's own
        // description of the same figure, meant for display only.
        return new SparkCrossChainQuoteData(
            Provider: quote.Route.Provider.ToString(),
            Chain: quote.Route.Chain,
            ChainId: quote.Route.ChainId,
            Asset: quote.Route.Asset,
            AssetDecimals: quote.Route.Decimals,
            AmountInSats: quote.AmountInSats,
            AssetAmountIn: quote.AssetAmountIn.ToString(CultureInfo.InvariantCulture),
            EstimatedOut: quote.EstimatedOut.ToString(CultureInfo.InvariantCulture),
            EstimatedOutAmount: quote.DescribeEstimatedOut(),
            FeeAmount: quote.FeeAmount.ToString(CultureInfo.InvariantCulture),
            ServiceFeeAmount: quote.ServiceFeeAmount.ToString(CultureInfo.InvariantCulture),
            ServiceFeeAsset: quote.ServiceFeeAsset,
            SourceTransferFeeSats: quote.SourceTransferFeeSats,
            ExpiresAt: quote.ExpiresAt,
            ProviderQuoteId: quote.ProviderQuoteId);
    }
}
