using System.Linq;
using BTCPayServer.Client.Models;
using BTCPayServer.Models.InvoicingModels;
using BTCPayServer.Payments;
using BTCPayServer.Plugins.Flint.Controllers;
using BTCPayServer.Services.Invoices;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json.Linq;

namespace BTCPayServer.Plugins.Flint.Payments
{
    /// <summary>
    /// Mounts the stablecoin panel for its asset and fills the checkout model's "flintStablecoin"
    /// entry: the asset, its networks, the current quote or the one withdrawn, and the quote URL.
    /// </summary>
    public sealed class StablecoinCheckoutModelExtension : ICheckoutModelExtension
    {
        public const string ComponentName = "FlintStablecoinCheckout";
        public const string ModelKey = "flintStablecoin";

        private readonly StablecoinPaymentMethodHandler _handler;

        public StablecoinCheckoutModelExtension(StablecoinPaymentMethodHandler handler) => _handler = handler;

        public PaymentMethodId PaymentMethodId => _handler.PaymentMethodId;

        public void ModifyCheckoutModel(CheckoutModelContext context)
        {
            var invoice = context.InvoiceEntity;
            var details = (StablecoinPromptDetails)_handler.ParsePaymentPromptDetails(context.Prompt.Details);
            var quote = details.Quote;
            var walletTag = _handler.RunningWalletTag(invoice.StoreId);
            var current = quote != null && IsCurrent(invoice, context.Prompt, quote, walletTag);
            context.Model.CheckoutBodyComponentName = ComponentName;
            context.Model.AdditionalData[ModelKey] = new JObject
            {
                ["asset"] = _handler.Asset.Symbol,
                ["networks"] = new JArray(details.Networks.Select(n => new JObject { ["chain"] = n.Chain, ["name"] = n.Name })),
                ["quote"] = current ? CheckoutQuote(quote) : JValue.CreateNull(),
                // A quote that stopped being current is named, so the payer is told not to use it:
                // 'wallet' when the store's wallet changed, otherwise a payment since changed what is due.
                ["withdrawn"] = quote != null && !current
                    ? new JObject { ["id"] = quote.QuoteId, ["chain"] = quote.Chain, ["reason"] = quote.WalletTag == walletTag ? "partial" : "wallet" }
                    : JValue.CreateNull(),
                ["quoteUrl"] = context.UrlHelper.Action(nameof(StablecoinQuoteController.Quote), "StablecoinQuote",
                    new { invoiceId = invoice.Id, paymentMethodId = PaymentMethodId.ToString() })
            };
        }

        /// <summary>
        /// A quote is current while the invoice is still open, the quote was made for what this
        /// prompt owes now, and the store runs the wallet it was made with.
        /// </summary>
        public static bool IsCurrent(InvoiceEntity invoice, PaymentPrompt prompt, StablecoinActiveQuote quote, string walletTag)
            => invoice is { Status: InvoiceStatus.New } &&
               !string.IsNullOrEmpty(walletTag) && quote.WalletTag == walletTag &&
               quote.Due == prompt.Due;

        /// <summary>The quote as the checkout script reads it.</summary>
        public static JObject CheckoutQuote(StablecoinActiveQuote quote) => new()
        {
            ["id"] = quote.QuoteId,
            ["chain"] = quote.Chain,
            ["chainName"] = quote.ChainName,
            ["address"] = quote.DepositAddress,
            ["amount"] = quote.Amount,
            ["paymentRequest"] = quote.PaymentRequest ?? string.Empty,
            ["contract"] = quote.ContractAddress,
            ["offeredUntil"] = quote.ExpiresAt.ToUnixTimeSeconds()
        };
    }
}
