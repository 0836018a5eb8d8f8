/*
 * Wraps one connected Bralatra Spark SDK instance behind ISparkSdkClient and turns its balances,
 * deposits, fees, cross-chain routes and quotes into the plug-in's own records. ConnectAsync is
 * the only way to build one. Every other method uses the instance it connected, and StopAsync
 * disconnects and disposes that instance, so no call should follow it. SDK integer amounts are
 * cast to long. Each route keeps the SDK's own route object as its Handle, so a later quote
 * request can name that exact route.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Threading.Tasks;
using Bralatra.Sdk.Spark;
using BTCPayServer.Plugins.Flint.Data;

namespace BTCPayServer.Plugins.Flint.Sdk;

/// <summary>
/// A store's wallet through the Bralatra SDK; the SDK's records become the plug-in's own.
/// </summary>
public sealed class SparkSdk : ISparkSdkClient
{
    private readonly BralatraSdk _sdk;

    private SparkSdk(BralatraSdk sdk) => _sdk = sdk;

    /// <summary>
    /// Connects the wallet kept in storageDir. Automatic deposit claims may pay the
    /// network-recommended rate plus the store's leeway. An unknown network is refused.
    /// </summary>
    public static async Task<ISparkSdkClient> ConnectAsync(SparkStoreSettings settings, string storageDir)
    {
        // Enum.Parse throws for a name that the SDK's Network enum lacks, and it does so before
        // any directory is created.
        var network = Enum.Parse<Network>(settings.Network, ignoreCase: true);
        Directory.CreateDirectory(storageDir);
        var config = new Config(network, new MaxOnchainFee.NetworkRecommended((ulong)settings.EffectiveClaimFeeLeewaySatPerVbyte), null);
        return new SparkSdk(await BralatraSdkSparkMethods.Connect(config, new Seed(settings.Mnemonic!), storageDir));
    }

    /// <summary>The SDK keeps one logger for the process; a later call replaces it.</summary>
    public static void SetLogger(Logger logger) => BralatraSdkSparkMethods.InitLogging(logger);

    public async Task<SparkWalletInfo> GetInfoAsync()
    {
        var balance = await _sdk.GetBalance();
        var stable = await _sdk.GetStableBalance();
        // The holding text appears only for a positive stable balance with an active label: the
        // base units are formatted at the SDK's decimals and the label is appended after a space.
        var holding = stable.balance > 0 && stable.activeLabel is StableBalanceActiveLabel.Set set
            ? SparkSendAmount.FormatBaseUnits(stable.balance, stable.decimals) + " " + set.label
            : null;
        // The last field reports whether a label is active even when the stable balance is zero
        // and the holding text is therefore null.
        return new SparkWalletInfo((long)balance, holding, stable.activeLabel is StableBalanceActiveLabel.Set);
    }

    /// <summary>
    /// Each unclaimed deposit keeps its claim error, if the SDK reports one, together with the fee
    /// and fee rate that claim would need.
    /// </summary>
    public async Task<IReadOnlyList<SparkDepositInfo>> ListUnclaimedDepositsAsync()
        => (await _sdk.ListUnclaimedDeposits()).Select(d => new SparkDepositInfo(d.txid, d.vout, (long)d.amountSats,
            d.claimError is { } e ? new SparkDepositClaimError(e.message, (long)e.requiredFeeSats, (long)e.requiredFeeRateSatPerVbyte) : null)).ToList();

    public async Task ClaimDepositAsync(string txId, uint vout, long maxFeeSats)
    {
        // For this claim the cap is the fixed sat amount given, not the recommended rate plus
        // leeway that ConnectAsync set for automatic claims.
        var outcome = await _sdk.ClaimDeposit(txId, vout, new MaxFee(new MaxOnchainFee.Fixed((ulong)maxFeeSats)));
        // A deferred claim becomes an exception, so a return means the SDK did not defer. A
        // fee-cap deferral names both amounts with group separators, for example "needs 1,200 sats
        // in fees, more than the 1,000 sats allowed".
        if (outcome is ClaimDepositOutcome.Deferred deferred)
            throw new InvalidOperationException(deferred.reason is ClaimDeferredReason.MaxFeeExceeded m
                ? $"The claim needs {m.requiredFeeSats:N0} sats in fees, more than the {m.maxFeeSats:N0} sats allowed."
                : $"The claim was deferred: {deferred.reason}");
    }

    public async Task<SparkRecommendedFees> GetRecommendedFeesAsync()
    {
        var fees = await _sdk.GetRecommendedFees();
        return new SparkRecommendedFees((long)fees.fastestFee, (long)fees.halfHourFee, (long)fees.economyFee);
    }

    public async Task<string> GetDepositAddressAsync() => (await _sdk.GetStaticDepositAddress()).address;

    /// <summary>
    /// Both filter values are null, so every receive route is fetched; each route pair is flattened
    /// into one record.
    /// </summary>
    public async Task<IReadOnlyList<SparkCrossChainReceiveRoute>> FetchCrossChainReceiveRoutesAsync()
        => (await _sdk.FetchCrossChainRoutes(new CrossChainRouteFilter.Receive(null, null))).Select(pair =>
        {
            // The Bitcoin entry decides LandsAsBitcoin and supplies the limits, so a route that
            // accepts only tokens has null limits.
            var bitcoin = pair.acceptedAssets.FirstOrDefault(a => a.asset is SparkAsset.Bitcoin);
            return new SparkCrossChainReceiveRoute(
                (SparkCrossChainProvider)pair.provider,
                pair.chain,
                pair.chainId ?? string.Empty,
                pair.asset,
                pair.contractAddress ?? string.Empty,
                pair.decimals,
                LandsAsBitcoin: bitcoin is not null,
                LandsAsToken: pair.acceptedAssets.Any(a => a.asset is SparkAsset.Token),
                BitcoinLimits: bitcoin?.limits is { } l ? new SparkCrossChainLimits(l.minAmount, l.maxAmount, l.minUsdCents, l.maxUsdCents) : null,
                Handle: pair);
        }).ToList();

    /// <summary>
    /// The SDK gives no payment request of its own, so the deposit address stands for it.
    /// </summary>
    public async Task<(string QuoteId, SparkCrossChainReceiveQuote Quote)> FetchCrossChainReceiveQuoteAsync(SparkCrossChainReceiveRoute route, BigInteger amount)
    {
        var info = await _sdk.FetchCrossChainReceiveQuote((CrossChainRoutePair)route.Handle, amount);
        // The deposit address fills both the address slot and the final payment-request slot, and
        // expiresAt is read as Unix seconds.
        return (info.quoteId, new SparkCrossChainReceiveQuote(route, info.depositAddress, info.depositAmount, info.expectedReceivedAmount,
            info.destinationAsset, info.tokenIdentifier, info.serviceFeeAmount, info.serviceFeeAsset,
            DateTimeOffset.FromUnixTimeSeconds((long)info.expiresAt), info.depositAddress));
    }

    public async Task StopAsync()
    {
        // The instance is disconnected first and then disposed, so it cannot be used afterwards.
        await _sdk.Disconnect();
        _sdk.Dispose();
    }
}
