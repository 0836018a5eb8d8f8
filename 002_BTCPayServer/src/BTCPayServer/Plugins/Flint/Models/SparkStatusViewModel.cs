using BTCPayServer.Plugins.Flint.Services;

namespace BTCPayServer.Plugins.Flint.Models;

/// <summary>
/// The Status page: the wallet and its balance, stuck deposits, Stable Balance, where the store's
/// Lightning payment method points, and whether USDC and USDT are taken.
/// </summary>
public class SparkStatusViewModel
{
    public string StoreId { get; set; } = string.Empty;
    public bool WalletRunning { get; set; }
    /// <summary>Set when the wallet runs but could not be read.</summary>
    public string? WalletError { get; set; }
    public long? BalanceSats { get; set; }
    public int StuckDepositCount { get; set; }
    public string? StableBalanceHolding { get; set; }
    public bool StableBalanceActive { get; set; }
    public bool StableBalanceAvailable { get; set; }
    public SparkLightningWiringState LightningWiring { get; set; }
    public bool LightningEnabledForCheckout { get; set; }
    public bool StablecoinsAvailable { get; set; }
    public bool StablecoinsEnabled { get; set; }
}
