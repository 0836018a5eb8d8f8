using System.Numerics;
using BTCPayServer.Client.Models;
using BTCPayServer.Configuration;
using BTCPayServer.Payments;
using BTCPayServer.Plugins.Flint.Payments;
using BTCPayServer.Plugins.Flint.Sdk;
using BTCPayServer.Plugins.Flint.Services;
using BTCPayServer.Services.Invoices;
using BTCPayServer.Services.Stores;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Newtonsoft.Json.Linq;

namespace BTCPayServer.Plugins.Flint.Tests;

public class RuleTests
{
    private static (InvoiceEntity Invoice, PaymentPrompt Prompt, StablecoinActiveQuote Quote) Quoted()
    {
        var invoice = new InvoiceEntity { Id = "i", StoreId = "s", Price = 10m, Currency = "USD", Status = InvoiceStatus.New };
        var prompt = new PaymentPrompt { PaymentMethodId = StablecoinPayments.USDC.PaymentMethodId, Currency = "USDC", Divisibility = 6, Rate = 1m, ParentEntity = invoice };
        invoice.PaymentPrompts.Add(prompt);
        return (invoice, prompt, new StablecoinActiveQuote { QuoteId = "q", Due = 10m, WalletTag = "w1", PaymentRequest = "ethereum:0xabc" });
    }

    [Fact]
    public void IsCurrent_OnlyForAnOpenInvoiceTheSameDueAndTheRunningWallet()
    {
        var (invoice, prompt, quote) = Quoted();
        Assert.True(StablecoinCheckoutModelExtension.IsCurrent(invoice, prompt, quote, "w1"));
        Assert.False(StablecoinCheckoutModelExtension.IsCurrent(invoice, prompt, quote, "w2"));
        Assert.False(StablecoinCheckoutModelExtension.IsCurrent(invoice, prompt, quote, null));
        invoice.Payments.Add(new PaymentEntity { Value = 4m, Rate = 1m });
        Assert.False(StablecoinCheckoutModelExtension.IsCurrent(invoice, prompt, quote, "w1"));
        invoice.Payments.Clear();
        invoice.Status = InvoiceStatus.Expired;
        Assert.False(StablecoinCheckoutModelExtension.IsCurrent(invoice, prompt, quote, "w1"));
    }

    [Fact]
    public void PaymentLink_IsNullWithoutACurrentQuote()
    {
        var wallets = new SparkWallets(new StoreRepository(), new DataDirectories(), NullLoggerFactory.Instance);
        var handler = new StablecoinPaymentMethodHandler(StablecoinPayments.USDC, wallets);
        var link = new StablecoinPaymentLinkExtension(handler);
        var (_, prompt, quote) = Quoted();
        foreach (var details in new JToken[] { null, JValue.CreateNull(), new JArray(), new JObject(), JObject.FromObject(new StablecoinPromptDetails { Quote = quote }) })
        {
            prompt.Details = details;
            // The last carries a quote, but no wallet runs for the store, so it is not current.
            Assert.Null(link.GetPaymentLink(prompt, null));
        }
    }

    [Theory]
    [InlineData("1500000", 6u, "1.5")]
    [InlineData("2000000", 6u, "2")]
    [InlineData("1", 6u, "0.000001")]
    [InlineData("-1500000", 6u, "-1.5")]
    [InlineData("123", 0u, "123")]
    public void Amounts_AreExactWithoutTrailingZeros(string baseUnits, uint decimals, string expected)
        => Assert.Equal(expected, SparkSendAmount.FormatBaseUnits(BigInteger.Parse(baseUnits), decimals));

    [Fact]
    public void Amounts_AskedForRoundUpToBaseUnits()
        => Assert.Equal(new BigInteger(12345679), StablecoinAmounts.ToBaseUnits(12.3456781m, 6));

    [Theory]
    [InlineData("connect mnemonic=abandon ability able, network=mainnet", "connect mnemonic=[redacted], network=mainnet")]
    [InlineData("api_key: \"k-123\" sent", "api_key: [redacted] sent")]
    [InlineData("GET /v1 Authorization: Bearer abc.def", "GET /v1 Authorization: [redacted]")]
    [InlineData("sent with bearer xyz", "sent with Bearer [redacted]")]
    [InlineData("key xprv9s21ZrQH143K3QTDL4LXw2F7HEK3wJUD2nW2nRk4stbPy6cq3jPPqjiChkVvvNKmPGJxWUtg6LnF5kejMRNNU3TGtRBeJgk33yuGBxrMPHi", "key [redacted]")]
    [InlineData("line one\r\nforged: entry", "line one  forged: entry")]
    [InlineData("deposit abcd:1 claimed", "deposit abcd:1 claimed")]
    [InlineData(null, "")]
    public void Scrubber_RemovesSecretsAndLineBreaks(string line, string expected)
        => Assert.Equal(expected, SparkLogScrubber.Scrub(line));
}

[Collection("host")]
public class WithdrawnQuoteTests(HostFixture host)
{
    [Fact]
    public async Task CheckoutModel_NamesAQuoteFromAnotherWalletAsWithdrawn()
    {
        // The stand-in host's store2 runs no wallet, so a quote kept from an earlier one is withdrawn.
        var prompt = host.Services.GetRequiredService<InvoiceRepository>().GetInvoice("inv-nowallet").PaymentPrompts.Single();
        prompt.Details = JObject.FromObject(new StablecoinPromptDetails { Quote = new StablecoinActiveQuote { QuoteId = "q", Chain = "base", Due = prompt.Due, WalletTag = "old" } });
        var data = JObject.Parse(await host.CreateClient().GetStringAsync("/i/inv-nowallet/status"))["flintStablecoin"];
        Assert.Equal(JTokenType.Null, data["quote"].Type);
        Assert.Equal("wallet", (string)data["withdrawn"]["reason"]);
    }
}
