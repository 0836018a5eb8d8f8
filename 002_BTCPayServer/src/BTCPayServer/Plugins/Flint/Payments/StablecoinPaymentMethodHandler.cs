using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BTCPayServer.Payments;
using BTCPayServer.Plugins.Flint.Sdk;
using BTCPayServer.Plugins.Flint.Services;
using BTCPayServer.Services.Invoices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BTCPayServer.Plugins.Flint.Payments
{
    /// <summary>
    /// One per stablecoin (USDC, USDT). The payer sends the token on a chain of their choice, and a
    /// cross-chain receive brings it into the store's Spark wallet.
    /// </summary>
    public sealed class StablecoinPaymentMethodHandler : IPaymentMethodHandler
    {
        /// <summary>Stablecoin amounts are kept with 6 decimals, whatever the asset is.</summary>
        public const int Divisibility = 6;

        private static readonly JsonSerializer Serializer = JsonSerializer.CreateDefault();
        private readonly SparkWallets _wallets;

        public StablecoinPaymentMethodHandler(StablecoinAsset asset, SparkWallets wallets)
        {
            Asset = asset;
            _wallets = wallets;
        }

        public StablecoinAsset Asset { get; }
        public PaymentMethodId PaymentMethodId => Asset.PaymentMethodId;

        /// <summary>
        /// The prompt offers the networks the store's wallet can receive this asset from; none while
        /// the wallet is not running.
        /// </summary>
        public async Task ConfigurePrompt(PaymentMethodContext context)
        {
            context.Prompt.Currency = Asset.Symbol;
            context.Prompt.Divisibility = Divisibility;
            var client = _wallets.Get(context.Store.Id);
            var routes = client is null ? new List<SparkCrossChainReceiveRoute>() : await Routes(client);
            SetPromptDetails(context.Prompt, new StablecoinPromptDetails
            {
                Networks = routes.Select(route => new StablecoinNetworkOption
                {
                    Chain = route.Chain,
                    Name = StablecoinPayments.ChainName(route.Chain),
                    ChainId = route.ChainId,
                    ContractAddress = route.ContractAddress
                }).ToList()
            });
        }

        public object ParsePaymentPromptDetails(JToken details) => details.ToObject<StablecoinPromptDetails>(Serializer);

        public object ParsePaymentDetails(JToken details) => details.ToObject<StablecoinPaymentDetails>(Serializer);

        public void SetPromptDetails(PaymentPrompt prompt, StablecoinPromptDetails details) => prompt.Details = JToken.FromObject(details, Serializer);

        /// <summary>The tag of the store's running wallet, or null when none runs.</summary>
        public string RunningWalletTag(string storeId) => _wallets.RunningTag(storeId);

        /// <summary>
        /// Quotes what the invoice still owes on one of the prompt's networks, and keeps the quote on
        /// the prompt as its active quote, replacing any earlier one.
        /// </summary>
        public async Task<StablecoinActiveQuote> QuoteAsync(PaymentPrompt prompt, string chain)
        {
            var storeId = prompt.ParentEntity.StoreId;
            var details = (StablecoinPromptDetails)ParsePaymentPromptDetails(prompt.Details);
            if (details.Networks.All(network => network.Chain != chain))
                throw new StablecoinQuoteException($"{Asset.Symbol} on that network is not offered for this invoice.");
            var due = prompt.Due;
            if (due <= 0m)
                throw new StablecoinQuoteException("Nothing is left to pay on this invoice.");
            var client = _wallets.Get(storeId) ??
                         throw new StablecoinQuoteException($"{Asset.Symbol} payments are unavailable for this invoice right now. Please pay another way.");
            var tag = RunningWalletTag(storeId);
            var route = (await Routes(client)).FirstOrDefault(r => r.Chain == chain) ??
                        throw new StablecoinQuoteException("This network cannot take the payment right now. Try another.");
            var (quoteId, quote) = await client.FetchCrossChainReceiveQuoteAsync(route, StablecoinAmounts.ToBaseUnits(due, route.Decimals));
            var amount = StablecoinAmounts.Format(quote.DepositAmount, route.Decimals);
            details.Quote = new StablecoinActiveQuote
            {
                QuoteId = quoteId,
                Chain = route.Chain,
                ChainName = StablecoinPayments.ChainName(route.Chain),
                DepositAddress = quote.DepositAddress,
                Amount = amount,
                PaymentRequest = quote.PaymentRequest,
                ContractAddress = route.ContractAddress,
                ExpiresAt = quote.ExpiresAt,
                Due = due,
                // What the payer sends beyond what the invoice owes.
                Fee = decimal.Parse(amount, System.Globalization.CultureInfo.InvariantCulture) - due,
                WalletTag = tag
            };
            SetPromptDetails(prompt, details);
            return details.Quote;
        }

        // The wallet's routes for this asset, one per chain.
        private async Task<List<SparkCrossChainReceiveRoute>> Routes(ISparkSdkClient client)
            => (await client.FetchCrossChainReceiveRoutesAsync())
                .Where(route => string.Equals(route.Asset, Asset.Symbol, StringComparison.OrdinalIgnoreCase))
                .DistinctBy(route => route.Chain)
                .ToList();
    }

    /// <summary>
    /// A quote refused for a reason the payer can act on; the message is shown to them.
    /// </summary>
    public sealed class StablecoinQuoteException(string message) : Exception(message);
}
