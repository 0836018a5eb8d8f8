using System.Net;
using System.Text.RegularExpressions;
using BTCPayServer.Payments.Lightning;
using BTCPayServer.Plugins.Flint.Data;
using BTCPayServer.Plugins.Flint.Services;
using BTCPayServer.Services.Stores;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using static BTCPayServer.Plugins.Flint.Services.SparkLightningWiringState;

namespace BTCPayServer.Plugins.Flint.Tests;

/// <summary>The Status and Deposits pages and their forms, as the stand-in host serves them.</summary>
[Collection("host")]
public class SparkControllerTests(HostFixture host)
{
    private const string Store1 = "/plugins/flint/store1/";

    // The stand-in wallet's outside world: a claim costs 50 * 200 = 10,000 sats; automatic claims may pay (10 + 2) * 200.
    private void World(params string[] deposits)
    {
        _ = host.Services;
        File.WriteAllLines(Path.Combine(host.DataDir, "Plugins", "Flint", "store1", "world.txt"), ["balance 5000", "fees 50 10 5 2 1", .. deposits.Select(d => "deposit " + d)]);
    }

    private Task<string> Get(string url) => host.CreateClient().GetStringAsync(url);

    private async Task<string> Post(string url, params (string Key, string Value)[] form)
    {
        var response = await host.CreateClient().PostAsync(url, new FormUrlEncodedContent(form.Select(f => KeyValuePair.Create(f.Key, f.Value))));
        return await response.Content.ReadAsStringAsync();
    }

    [Fact]
    public async Task StatusShowsTheWalletItsBalanceAndStuckDeposits()
    {
        World(new string('2', 64) + " 0 100000 6");
        var page = await Get(Store1 + "Status");
        Assert.Contains("id=\"SparkBalance\">5,000</span>", page);
        Assert.Contains("1 on-chain deposit has", page);
        Assert.Contains("href=\"/plugins/flint/store1/Deposit\"", page);
        Assert.Contains("Off. This store's balance is held in Bitcoin.", page);
        Assert.DoesNotContain("not running", page);
    }

    [Fact]
    public async Task EnableLightningReplacesAStaleSparkConfigurationAfterConfirming()
    {
        host.Services.GetRequiredService<StoreRepository>().FindStore("store1").SetPaymentMethodConfig(SparkLightning.PaymentMethodId, new LightningPaymentMethodConfig { ConnectionString = "type=spark;store=store1;wallet=old" });
        Assert.Contains("Pointed at an out-of-date Spark configuration.", await Get(Store1 + "Status"));
        var confirm = await Post(Store1 + "EnableLightning");
        var page = await Post(WebUtility.HtmlDecode(Regex.Match(confirm, "action=\"([^\"]+)\"").Groups[1].Value));
        Assert.Contains("Lightning payments now go to this store&#x27;s Spark wallet.", page);
        Assert.Contains("This store takes Lightning payments through its Spark wallet.", page);
    }

    [Fact]
    public async Task StablecoinsTurnOffAndOn()
    {
        var off = await Post(Store1 + "Stablecoins", ("enabled", "false"));
        Assert.Contains("USDC and USDT are no longer offered at checkout.", off);
        Assert.Contains("Accept USDC and USDT", off);
        var on = await Post(Store1 + "Stablecoins", ("enabled", "true"));
        Assert.Contains("Customers can now pay in USDC and USDT.", on);
        Assert.Contains("Turn off USDC and USDT", on);
    }

    [Fact]
    public async Task DepositsShowTheAddressStuckAndMaturingDepositsAndTheFeePolicy()
    {
        World(new string('5', 64) + " 0 100000 6", new string('6', 64) + " 1 30000 1");
        var page = await Get(Store1 + "Deposit");
        Assert.Matches("id=\"SparkDepositAddress\"[^>]*value=\"bc1q", page);
        Assert.Contains("claim needs 10000 sats at 50 sat/vB, over the limit of 2400 sats", page);
        Assert.Contains("Waiting to confirm", page);
        Assert.Contains("looks too low for current fees", page);
        Assert.Contains("50 sat/vB fastest", page);
    }

    [Fact]
    public async Task ClaimDepositClaimsAStuckDepositWithinTheManualLimit()
    {
        var txId = new string('7', 64);
        World(txId + " 0 100000 6");
        Assert.Contains("1 on-chain deposit has", await Get(Store1 + "Deposit"));
        var page = await Post(Store1 + "ClaimDeposit", ("txId", txId), ("vout", "0"));
        Assert.Contains($"Deposit {txId}:0 of 100,000 sats claimed.", page);
        Assert.DoesNotContain("on-chain deposit", page);
    }

    [Fact]
    public async Task ClaimDeposit_RefusesOverHalfTheDepositAndAnUnknownDeposit()
    {
        var txId = new string('8', 64);
        World(txId + " 0 15000 6");
        var refused = await Post(Store1 + "ClaimDeposit", ("txId", txId), ("vout", "0"));
        Assert.Contains("The claim needs 10,000 sats in fees, more than the 7,500 sats allowed.", refused);
        Assert.Contains("1 on-chain deposit has", refused);
        Assert.Contains($"No unclaimed deposit {txId}:1.", await Post(Store1 + "ClaimDeposit", ("txId", txId), ("vout", "1")));
    }

    [Fact]
    public async Task AStoreWithoutAWalletOrPermission()
    {
        var status = await Get("/plugins/flint/store2/Status");
        Assert.Contains("This store's Spark wallet is not running.", status);
        Assert.Contains("This store has no Lightning payment method", status);
        Assert.Contains("Only available on Bitcoin mainnet.", status);
        Assert.Contains("This store has no Spark wallet.", await Get("/plugins/flint/store2/Deposit"));
        Assert.Contains("This store has no Spark wallet.", await Post("/plugins/flint/store2/EnableLightning"));
        Assert.Equal(HttpStatusCode.Forbidden, (await host.CreateClient().GetAsync("/plugins/flint/store9/Status")).StatusCode);
    }

    [Fact]
    public void Wiring_ComparesTheLightningMethodWithThisStoresWallet()
    {
        var settings = new SparkStoreSettings { Mnemonic = "m" };
        StoreData Pointing(string connectionString)
        {
            var store = new StoreData { Id = "s", Settings = { [SparkStoreSettings.SettingsName] = JObject.FromObject(settings) } };
            if (connectionString is not null)
                store.SetPaymentMethodConfig(SparkLightning.PaymentMethodId, new LightningPaymentMethodConfig { ConnectionString = connectionString });
            return store;
        }
        Assert.Equal(Spark, SparkLightning.Wiring(Pointing(SparkLightning.ConnectionString("s", settings))));
        Assert.Equal(StaleSpark, SparkLightning.Wiring(Pointing("type=spark;store=s;wallet=old")));
        Assert.Equal(OtherStoreSpark, SparkLightning.Wiring(Pointing(SparkLightning.ConnectionString("t", settings))));
        Assert.Equal(NotConfigured, SparkLightning.Wiring(Pointing(null)));
        Assert.Equal(InternalNode, SparkLightning.Wiring(Pointing(LightningPaymentMethodConfig.InternalNode)));
        Assert.Equal(OtherNode, SparkLightning.Wiring(Pointing("type=lnd-rest;server=https://node:8080/")));
        Assert.Equal(StoreNotFound, SparkLightning.Wiring(null));
    }
}
