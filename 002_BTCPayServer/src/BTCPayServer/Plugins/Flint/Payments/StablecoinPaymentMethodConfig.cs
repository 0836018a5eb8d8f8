/*
 * Defines the JSON shapes that Newtonsoft uses for stablecoin payments: an empty method config,
 * prompt details holding the active quote and the offered networks, the quote itself, and the
 * receipt recorded for a payment. Each property is bound to an explicit JsonProperty key, so C#
 * names can change freely, but existing JSON maps onto these properties only while the key strings
 * stay as they are.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BTCPayServer.Plugins.Flint.Payments
{
    /// <summary>
    /// Has no members, so it serializes to an empty JSON object and carries no settings.
    /// </summary>
    public class StablecoinPaymentMethodConfig
    {
    }

    /// <summary>
    /// Server-side details for a stablecoin payment prompt.
    /// </summary>
    public class StablecoinPromptDetails
    {
        [JsonProperty("quote")]
        public StablecoinActiveQuote Quote { get; set; }

        /// <summary>
        /// Initialized to an empty list so a newly constructed details object can be enumerated
        /// without a null check.
        /// </summary>
        [JsonProperty("networks")]
        public List<StablecoinNetworkOption> Networks { get; set; } = new();
    }

    public class StablecoinNetworkOption
    {
        [JsonProperty("chain")]
        public string Chain { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("chainId")]
        public string ChainId { get; set; }

        [JsonProperty("contractAddress")]
        public string ContractAddress { get; set; }
    }

    /// <summary>
    /// The stored active quote.
    /// </summary>
    public class StablecoinActiveQuote
    {
        [JsonProperty("quoteId")]
        public string QuoteId { get; set; }

        [JsonProperty("chain")]
        public string Chain { get; set; }

        [JsonProperty("chainName")]
        public string ChainName { get; set; }

        [JsonProperty("depositAddress")]
        public string DepositAddress { get; set; }

        /// <summary>
        /// Amount is kept as text, unlike Due and Fee, so no decimal parsing or rounding happens on
        /// it here.
        /// </summary>
        [JsonProperty("amount")]
        public string Amount { get; set; }

        /// <summary>
        /// StablecoinPaymentLinkExtension returns this string as the payment link, but only while
        /// the quote is judged current.
        /// </summary>
        [JsonProperty("paymentRequest")]
        public string PaymentRequest { get; set; }

        [JsonProperty("contractAddress")]
        public string ContractAddress { get; set; }

        /// <summary>
        /// A non-nullable DateTimeOffset, so JSON without this key leaves it at its default value
        /// rather than null.
        /// </summary>
        [JsonProperty("expiresAt")]
        public System.DateTimeOffset ExpiresAt { get; set; }

        [JsonProperty("due")]
        public decimal Due { get; set; }

        [JsonProperty("fee")]
        public decimal Fee { get; set; }

        [JsonProperty("walletTag")]
        public string WalletTag { get; set; }
    }

    /// <summary>
    /// Receipt evidence for a stablecoin payment.
    /// </summary>
    public class StablecoinPaymentDetails
    {
        [JsonProperty("quoteId")]
        public string QuoteId { get; set; }

        [JsonProperty("chain")]
        public string Chain { get; set; }

        [JsonProperty("chainId")]
        public string ChainId { get; set; }

        [JsonProperty("asset")]
        public string Asset { get; set; }

        [JsonProperty("contractAddress")]
        public string ContractAddress { get; set; }

        [JsonProperty("depositAddress")]
        public string DepositAddress { get; set; }

        [JsonProperty("externalTxHash")]
        public string ExternalTxHash { get; set; }

        [JsonProperty("providerOrderId")]
        public string ProviderOrderId { get; set; }

        [JsonProperty("destinationAsset")]
        public string DestinationAsset { get; set; }

        [JsonProperty("deliveredAmount")]
        public string DeliveredAmount { get; set; }

        [JsonProperty("sdkPaymentId")]
        public string SdkPaymentId { get; set; }
    }
}
