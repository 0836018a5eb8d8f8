#nullable enable
using System.Collections.Generic;
using System.Numerics;
using System.Threading.Tasks;

namespace BTCPayServer.Plugins.Flint.Sdk;

/// <summary>
/// One store's running Spark wallet. SDK failures come out as exceptions.
/// </summary>
public interface ISparkSdkClient
{
    Task<SparkWalletInfo> GetInfoAsync();
    Task<IReadOnlyList<SparkDepositInfo>> ListUnclaimedDepositsAsync();
    /// <summary>Claims one deposit by hand, paying at most maxFeeSats; a refusal is thrown.</summary>
    Task ClaimDepositAsync(string txId, uint vout, long maxFeeSats);
    Task<SparkRecommendedFees> GetRecommendedFeesAsync();
    Task<string> GetDepositAddressAsync();
    Task<IReadOnlyList<SparkCrossChainReceiveRoute>> FetchCrossChainReceiveRoutesAsync();
    /// <summary>A quote to receive amount (base units of the route's asset) over route, with the SDK's quote id.</summary>
    Task<(string QuoteId, SparkCrossChainReceiveQuote Quote)> FetchCrossChainReceiveQuoteAsync(SparkCrossChainReceiveRoute route, BigInteger amount);
    Task StopAsync();
}
