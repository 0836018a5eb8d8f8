/*
 * Serves a store's Spark admin pages. Each action looks up the store through StoreRepository,
 * reads its Spark settings through the Settings helper, and asks SparkWallets for the store's
 * running wallet client, which is null when no wallet runs. The GET actions, Status and Deposit,
 * only read: they query the client and put failures into the view model instead of throwing. The
 * POST actions change the store's payment method configuration or claim a deposit. They record the
 * outcome in TempData and redirect back to the matching GET page, so the message appears after the
 * redirect.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using BTCPayServer.Abstractions.Models;
using BTCPayServer.Client;
using BTCPayServer.Payments;
using BTCPayServer.Payments.Lightning;
using BTCPayServer.Plugins.Flint.Data;
using BTCPayServer.Plugins.Flint.Models;
using BTCPayServer.Plugins.Flint.Payments;
using BTCPayServer.Plugins.Flint.Sdk;
using BTCPayServer.Plugins.Flint.Services;
using BTCPayServer.Services.Stores;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace BTCPayServer.Plugins.Flint.Controllers
{
    /// <summary>
    /// A store's Spark pages: Status (with its Lightning and stablecoin forms) and Deposits (with the
    /// claim of a stuck deposit by hand).
    /// </summary>
    [Route("plugins/flint/{storeId}/[action]")]
    [Authorize(Policy = Policies.CanModifyStoreSettings)]
    public class SparkController : Controller
    {
        private readonly StoreRepository _stores;
        private readonly SparkWallets _wallets;

        public SparkController(StoreRepository stores, SparkWallets wallets)
        {
            _stores = stores;
            _wallets = wallets;
        }

        [HttpGet]
        public async Task<IActionResult> Status(string storeId)
        {
            // FindStore may give null here; Settings then falls back to defaults, whose network is
            // not mainnet, so both mainnet-only features show as unavailable.
            var store = _stores.FindStore(storeId);
            // Stable Balance and stablecoins exist only on mainnet.
            var mainnet = string.Equals(Settings(store).Network, "mainnet", StringComparison.OrdinalIgnoreCase);
            // Stablecoins count as enabled for checkout when any single asset's payment method is
            // enabled, not only when all are.
            var model = new SparkStatusViewModel
            {
                StoreId = storeId,
                LightningWiring = SparkLightning.Wiring(store),
                LightningEnabledForCheckout = Enabled(store, SparkLightning.PaymentMethodId),
                StableBalanceAvailable = mainnet,
                StablecoinsAvailable = mainnet,
                StablecoinsEnabled = StablecoinPayments.Assets.Any(asset => Enabled(store, asset.PaymentMethodId))
            };
            // When no wallet runs for the store, WalletRunning stays false, the balance fields
            // keep their defaults, and the page still renders.
            if (_wallets.Get(storeId) is { } client)
            {
                model.WalletRunning = true;
                // One try covers every wallet call. A failure in any of them shows its message in
                // WalletError and leaves the fields after it at their defaults.
                try
                {
                    var info = await client.GetInfoAsync();
                    model.BalanceSats = info.BalanceSats;
                    model.StableBalanceHolding = info.StableBalanceHolding;
                    model.StableBalanceActive = info.StableBalanceActive;
                    // Only deposits carrying a ClaimError count as stuck. Those without one are
                    // the maturing deposits that Deposit lists separately.
                    model.StuckDepositCount = (await client.ListUnclaimedDepositsAsync()).Count(d => d.ClaimError is not null);
                }
                catch (Exception e)
                {
                    model.WalletError = e.Message;
                }
            }
            return View(model);
        }

        /// <summary>
        /// Points the store's Lightning payment method at this store's Spark wallet and switches it on
        /// for checkout; replacing another Spark configuration is confirmed first.
        /// </summary>
        [HttpPost]
        public IActionResult EnableLightning(string storeId, bool confirmed = false)
        {
            var store = _stores.FindStore(storeId);
            if (store is null)
                return NotFound();
            // The pattern binds settings and requires a non-empty mnemonic. Settings never returns
            // null, so a store with no saved Spark settings arrives here as the default object
            // with no mnemonic.
            if (Settings(store) is not { Mnemonic.Length: > 0 } settings)
            {
                TempData[WellKnownTempData.ErrorMessage] = "This store has no Spark wallet.";
                return RedirectToAction(nameof(Status), new { storeId });
            }
            // Only a wiring that points at a different Spark setup needs confirmation. The confirm
            // page posts back with confirmed=true, which skips this check and overwrites the
            // existing connection string.
            if (!confirmed && SparkLightning.Wiring(store) is SparkLightningWiringState.StaleSpark or SparkLightningWiringState.OtherStoreSpark)
                return View("Confirm", new ConfirmModel("Use Flint for Lightning payments",
                    "This store's Lightning payment method points at another Spark configuration. It will point at this store's Spark wallet instead, and the current connection string cannot be recovered once it is gone.",
                    "Replace", Url.Action(nameof(EnableLightning), new { storeId, confirmed = true })));
            // The connection string is built from this store's id and settings, so it targets this
            // store's wallet. SetExcluded(false) then offers the method at checkout.
            store.SetPaymentMethodConfig(SparkLightning.PaymentMethodId, new LightningPaymentMethodConfig { ConnectionString = SparkLightning.ConnectionString(store.Id, settings) });
            store.SetExcluded(SparkLightning.PaymentMethodId, false);
            TempData[WellKnownTempData.SuccessMessage] = "Lightning payments now go to this store's Spark wallet.";
            return RedirectToAction(nameof(Status), new { storeId });
        }

        /// <summary>Turns the USDC and USDT payment methods on or off.</summary>
        [HttpPost]
        public IActionResult Stablecoins(string storeId, bool enabled)
        {
            var store = _stores.FindStore(storeId);
            if (store is null)
                return NotFound();
            // Every stablecoin asset gets the same on/off state. When enabling, a default config
            // is created only for assets that have none, so existing configs are kept. Disabling
            // only excludes the methods and leaves their configs in place.
            foreach (var asset in StablecoinPayments.Assets)
            {
                if (enabled && store.GetPaymentMethodConfig<StablecoinPaymentMethodConfig>(asset.PaymentMethodId) is null)
                    store.SetPaymentMethodConfig(asset.PaymentMethodId, new StablecoinPaymentMethodConfig());
                store.SetExcluded(asset.PaymentMethodId, !enabled);
            }
            TempData[WellKnownTempData.SuccessMessage] = enabled ? "Customers can now pay in USDC and USDT." : "USDC and USDT are no longer offered at checkout.";
            return RedirectToAction(nameof(Status), new { storeId });
        }

        [HttpGet]
        public async Task<IActionResult> Deposit(string storeId)
        {
            var model = new SparkDepositViewModel { StoreId = storeId };
            // Without a running wallet, the view gets only the store id and Deposits stays unset.
            if (_wallets.Get(storeId) is not { } client)
                return View(model);
            var settings = Settings(_stores.FindStore(storeId));
            var deposits = await client.ListUnclaimedDepositsAsync();
            string address = null, addressError = null;
            // A failing address lookup is shown on the page in place of the address instead of
            // stopping the page.
            try
            {
                address = await client.GetDepositAddressAsync();
            }
            catch (Exception e)
            {
                addressError = e.Message;
            }
            SparkRecommendedFees fees = null;
            try
            {
                fees = await client.GetRecommendedFeesAsync();
            }
            catch (Exception)
            {
                // Without an estimate the page leaves the current fees out.
            }
            // Deposits are split by whether a claim has already failed. Example of the fee
            // warning: with a half-hour rate of 5 sat/vB, a leeway of 2 and a fastest rate of 10,
            // 5 + 2 = 7 < 10, so the policy is flagged as too low. With a fastest rate of 7 it is
            // not flagged.
            model.Deposits = new SparkDepositView
            {
                Stuck = deposits.Where(d => d.ClaimError is not null).ToList(),
                Maturing = deposits.Where(d => d.ClaimError is null).ToList(),
                Address = address,
                AddressError = addressError,
                Settings = settings,
                RecommendedFees = fees,
                // Automatic claims may pay the half-hour rate plus the leeway; below the fastest rate a claim may wait.
                ClaimPolicyLooksTooLow = fees is not null && fees.HalfHourFeeSatPerVbyte + settings.EffectiveClaimFeeLeewaySatPerVbyte < fees.FastestFeeSatPerVbyte
            };
            return View(model);
        }

        /// <summary>
        /// Claims one unclaimed deposit, paying at most the store's manual limit and never more than
        /// half the deposit.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> ClaimDeposit(string storeId, string txId, uint vout)
        {
            var client = _wallets.Get(storeId);
            // The deposit is looked up again in the wallet's current unclaimed list by txid and
            // output index. A deposit already claimed or never seen gives null and takes the error
            // path below.
            var deposit = client is null ? null : (await client.ListUnclaimedDepositsAsync()).FirstOrDefault(d => d.TxId == txId && d.Vout == vout);
            if (deposit is null)
            {
                // A missing wallet and a missing deposit share this branch; the client check picks
                // which message is shown.
                TempData[WellKnownTempData.ErrorMessage] = client is null ? "This store has no Spark wallet." : $"No unclaimed deposit {txId}:{vout}.";
                return RedirectToAction(nameof(Deposit), new { storeId });
            }
            var settings = Settings(_stores.FindStore(storeId));
            try
            {
                // The fee cap is the smaller of the manual limit and half the amount. Example:
                // with a 5,000-sat limit, an 8,000-sat deposit is capped at 4,000 sats, while a
                // 20,000-sat deposit is capped at the 5,000 limit.
                await client.ClaimDepositAsync(txId, vout, Math.Min(settings.EffectiveMaxManualClaimFeeSats, deposit.AmountSats / 2));
                TempData[WellKnownTempData.SuccessMessage] = $"Deposit {txId}:{vout} of {deposit.AmountSats:N0} sats claimed.";
            }
            catch (Exception e)
            {
                // Any claim failure is reported by its message, and the user returns to the
                // Deposit page just as on success.
                TempData[WellKnownTempData.ErrorMessage] = e.Message;
            }
            return RedirectToAction(nameof(Deposit), new { storeId });
        }

        /// <summary>The store's Spark settings; a store without them gets the defaults and no wallet.</summary>
        private static SparkStoreSettings Settings(StoreData store) => store?.GetSetting<SparkStoreSettings>(SparkStoreSettings.SettingsName) ?? new SparkStoreSettings();

        /// <summary>
        /// A null store counts as not enabled, because the null-conditional result is compared with
        /// true.
        /// </summary>
        private static bool Enabled(StoreData store, PaymentMethodId id) => store?.GetEnabledPaymentIds().Contains(id) == true;
    }
}
