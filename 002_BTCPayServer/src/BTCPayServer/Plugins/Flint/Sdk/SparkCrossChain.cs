using System;
using System.Numerics;

namespace BTCPayServer.Plugins.Flint.Sdk;

/// <summary>
/// A priced cross-chain route out of Spark, from <see cref="SparkSdk.FetchCrossChainRoutesAsync"/>.
/// </summary>
/// <param name="EstimatedOut">Base units of the destination asset the recipient receives.
/// It carries no decimal point, so read it against <see cref="SparkCrossChainRoute.Decimals"/>.</param>
/// <param name="FeeAmount">What the provider charges.</param>
/// <param name="ExpiresAt">When the provider stops guaranteeing this quote.</param>
/// <param name="ProviderDepositAddress">The provider's deposit address, when the provider reports one.</param>
public sealed record SparkCrossChainQuote(SparkCrossChainRoute Route,
                                          string RecipientAddress,
                                          long AmountInSats,
                                          BigInteger AssetAmountIn,
                                          BigInteger EstimatedOut,
                                          BigInteger FeeAmount,
                                          BigInteger ServiceFeeAmount,
                                          string ServiceFeeAsset,
                                          long SourceTransferFeeSats,
                                          DateTimeOffset ExpiresAt,
                                          string ProviderQuoteId,
                                          string ProviderDepositAddress)
{
    /// <summary>
    /// EstimatedOut is in base units, so it is scaled by the route's decimals before display. For
    /// example, 1500000 at 6 decimals is 1.5 of the asset.
    /// </summary>
    public string DescribeEstimatedOut()
        => SparkSendAmount.FormatBaseUnits(EstimatedOut, Route.Decimals) + " " + Route.Asset;
}

/// <summary>
/// The provider and status of a cross-chain conversion, and what it delivered.
/// </summary>
public sealed record SparkConversionState(SparkCrossChainProvider Provider,
                                          SparkConversionStatus Status,
                                          string? ProviderQuoteId = null,
                                          string? ProviderOrderId = null,
                                          BigInteger? DeliveredAmount = null,
                                          string? RecipientAddress = null,
                                          string? Chain = null,
                                          string? Asset = null,
                                          uint AssetDecimals = 0,
                                          string? ChainId = null,
                                          string? AssetContract = null,
                                          BigInteger? AssetAmountIn = null,
                                          BigInteger? EstimatedOut = null,
                                          BigInteger? ServiceFeeAmount = null,
                                          string? ExternalTxHash = null)
{
    /// <summary>True while the provider has the funds and has not delivered yet — worth polling, not a failure.</summary>
    public bool IsInFlight
        => Status is SparkConversionStatus.Pending or SparkConversionStatus.Unknown;

    /// <summary>The user's funds have left and the provider gave them back as Bitcoin. This is the state to act on.</summary>
    public bool NeedsRefund
        => Status == SparkConversionStatus.RefundNeeded;

    /// <summary>
    /// Callers must handle null, which comes back for any state with nothing delivered, including
    /// in-flight and refund states.
    /// </summary>
    public string? DescribeDelivered()
    {
        // Null means no delivery is recorded, so this returns null rather than describing a zero.
        // An amount of zero is still formatted. AssetDecimals defaults to 0, so a state built
        // without it shows raw base units as whole tokens.
        if (DeliveredAmount is not { } amount)
            return null;

        // Asset can be null even when an amount was delivered. "tokens" keeps the text readable
        // instead of printing a bare number.
        return SparkSendAmount.FormatBaseUnits(amount, AssetDecimals) + " " + (Asset ?? "tokens");
    }
}

/// <summary>
/// The result of sending that leaves Spark.
///
/// <see cref="Payment"/> is the payment that left Spark. <see cref="Quote"/> is the quote it was sent against, which
/// describes what should arrive.
/// </summary>
public sealed record SparkCrossChainSendResult(SparkPayment Payment,
                                               SparkCrossChainQuote Quote,
                                               string? RejectedReason);

/// <summary>
/// The node is not configured for cross-chain quotes, which is not the same as not being able to reach this destination.
/// The SDK returns an empty list for either, so the exception carries the address that was asked about rather than
/// pretending a zero count means "no routes to X".
/// </summary>
/// <param name="address">The address an empty route list was returned for.</param>
public sealed class SparkCrossChainNotConfiguredException(string address)
    : InvalidOperationException(
        $"Spark returned no cross-chain routes at all for {address}. That is not 'no route to this chain' — with the SDK's cross-chain " +
        "configuration unset it returns an empty list and no error, so this is a plugin or network configuration fault rather than " +
        "something to fix by choosing another chain. Cross-chain sends are also mainnet-only.")
{
    /// <summary>
    /// This exposes the queried address as data, so callers need not parse it out of the message.
    /// </summary>
    public string Address { get; } = address;
}
