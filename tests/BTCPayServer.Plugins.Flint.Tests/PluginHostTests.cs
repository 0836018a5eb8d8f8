/*
 * Runs the plug-in inside the test host that the "host" collection shares and checks it end to end
 * over HTTP. The checks cover registration of handlers, extensions, views and wallets at start,
 * the checkout panel and its quote round trip, the payment link, the invoice-details payments
 * table and the SDK log bridge. The tests rely on the host's seeded data: invoice inv-open with
 * USDC-SPARK and USDT-SPARK prompts, invoice inv-paid with past payments, and store1 with a wallet
 * while store2 has none. Because the host and its invoices are shared, a quote posted in one test
 * stays on its prompt for the others.
 */
using BTCPayServer.Abstractions.Contracts;
using BTCPayServer.Payments;
using BTCPayServer.Plugins.Flint.Payments;
using BTCPayServer.Plugins.Flint.Services;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.Razor.Compilation;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json.Linq;

namespace BTCPayServer.Plugins.Flint.Tests;

/// <summary>The plug-in's start, checkout, payment link, invoice details and SDK log, through the stand-in host that loads the plug-in (data.json beside it).</summary>
[Collection("host")]
public class PluginHostTests(HostFixture host)
{
    /// <summary>
    /// Each request uses a new client from the host, and the response body must be a JSON object.
    /// </summary>
    private async Task<JObject> Get(string url) => JObject.Parse(await host.CreateClient().GetStringAsync(url));

    /// <summary>
    /// Posts the chain as a form field to match the controller's [FromForm] parameter, and parses
    /// the body whatever the status code, so error bodies can be read too.
    /// </summary>
    private async Task<JObject> Quote(string quoteUrl, string chain)
    {
        var response = await host.CreateClient().PostAsync(quoteUrl, new FormUrlEncodedContent(new Dictionary<string, string> { ["chain"] = chain }));
        return JObject.Parse(await response.Content.ReadAsStringAsync());
    }

    [Fact]
    public void StartRegistersThePluginAndStartsConfiguredWallets()
    {
        var services = host.Services;
        // The order matters: the USDC handler must be registered before the USDT one.
        Assert.Equal(["USDC", "USDT"], services.GetServices<IPaymentMethodHandler>().OfType<StablecoinPaymentMethodHandler>().Select(h => h.Asset.Symbol));
        Assert.Equal(2, services.GetServices<IPaymentLinkExtension>().OfType<StablecoinPaymentLinkExtension>().Count());
        Assert.Equal(2, services.GetServices<ICheckoutModelExtension>().OfType<StablecoinCheckoutModelExtension>().Count());
        // Exactly these two UI extension locations are expected, in this order.
        Assert.Equal(["checkout-end", "invoice-details-payments"], services.GetServices<IUIExtension>().Select(x => x.Location));
        var views = new ViewsFeature();
        services.GetRequiredService<ApplicationPartManager>().PopulateFeature(views);
        // Subset lets the plug-in carry more views than these four.
        Assert.Subset(views.ViewDescriptors.Select(v => v.RelativePath).ToHashSet(), new HashSet<string>
            { "/Views/Spark/Status.cshtml", "/Views/Spark/Deposit.cshtml", "/Views/Shared/Spark/StablecoinCheckout.cshtml", "/Views/Shared/Spark/StablecoinInvoicePayments.cshtml" });
        var wallets = services.GetRequiredService<SparkWallets>();
        // store1 is expected to get a running wallet and store2 none, which shows that start
        // connects only configured stores.
        Assert.NotNull(wallets.Get("store1"));
        Assert.Null(wallets.Get("store2"));
    }

    [Fact]
    public async Task CheckoutShowsThePanelAndAPickedNetworkGetsAQuote()
    {
        var page = await host.CreateClient().GetStringAsync("/i/inv-open?paymentMethodId=USDC-SPARK");
        Assert.Contains("id=\"FlintStablecoinCheckoutTemplate\"", page);
        Assert.Contains("Vue.component(\"FlintStablecoinCheckout\"", page);

        // The status JSON carries the plug-in's data under flintStablecoin, including the quote
        // URL and the offered networks.
        var data = (JObject)(await Get("/i/inv-open/status?paymentMethodId=USDC-SPARK"))["flintStablecoin"];
        var chain = (string)data["networks"][0]["chain"];
        var quote = (JObject)(await Quote((string)data["quoteUrl"], chain))["quote"];
        Assert.Equal(chain, (string)quote["chain"]);
        // The seeded open invoice is expected to need exactly 25 in the prompt's currency, as the
        // quote reports it.
        Assert.Equal("25", (string)quote["amount"]);
        Assert.False(string.IsNullOrEmpty((string)quote["address"]));
        // A fresh status read returns the same quote id, which shows the quote was saved on the
        // prompt.
        Assert.Equal((string)quote["id"], (string)(await Get("/i/inv-open/status?paymentMethodId=USDC-SPARK"))["flintStablecoin"]["quote"]["id"]);
    }

    [Fact]
    public async Task AChainTheInvoiceDoesNotOfferIsAnError()
    {
        var data = (await Get("/i/inv-open/status?paymentMethodId=USDC-SPARK"))["flintStablecoin"];
        // An unknown chain gets the handler's refusal text in the error field.
        Assert.Equal("USDC on that network is not offered for this invoice.", (string)(await Quote((string)data["quoteUrl"], "nowhere"))["error"]);
    }

    [Fact]
    public async Task TheCurrentQuoteIsThePaymentLink()
    {
        // Before any quote is posted, the USDT prompt has no payment link.
        Assert.Null((string)(await Get("/i/inv-open/status?paymentMethodId=USDT-SPARK"))["paymentLink"]);
        var data = (await Get("/i/inv-open/status?paymentMethodId=USDT-SPARK"))["flintStablecoin"];
        var quote = (await Quote((string)data["quoteUrl"], (string)data["networks"][0]["chain"]))["quote"];
        // After a quote is posted, the payment link equals that quote's paymentRequest.
        Assert.Equal((string)quote["paymentRequest"], (string)(await Get("/i/inv-open/status?paymentMethodId=USDT-SPARK"))["paymentLink"]);
    }

    [Fact]
    public async Task InvoiceDetailsListStablecoinPayments()
    {
        var page = await host.CreateClient().GetStringAsync("/invoices/inv-paid");
        Assert.Contains("USDC and USDT payments", page);
        Assert.Contains("<td>Solana</td>", page);
        // The expected strings follow inv-paid's seeded payments and their formatting: sats with
        // group separators, a stable amount with two decimals and a USDC amount with six.
        Assert.Contains("12,310 sats", page);
        Assert.Contains("7.48 USDB", page);
        Assert.Contains("12.500000 USDC", page);
    }

    [Fact]
    public void SdkLogLinesReachTheHostLogScrubbed()
    {
        // Reading Services makes sure the host is started, which connects the wallets and produces
        // the SDK's first log lines.
        _ = host.Services;
        // Single requires exactly one connect line in this category, and it must arrive at
        // Information level.
        var line = host.Logs.Single(l => l.Category == "BTCPayServer.Plugins.Flint.Spark" && l.Message.StartsWith("spark: wallet connected"));
        Assert.Equal(LogLevel.Information, line.Level);
        Assert.Contains("password=[redacted]", line.Message);
        // The seeded secret must be replaced by [redacted] and must not appear anywhere in the
        // message.
        Assert.DoesNotContain("hunter2", line.Message);
    }
}
