// Stand-in for the BTCPayServer host's payment-method plumbing (BTCPayServer.Payments): ids, handlers, link and checkout extensions,
// and the Lightning payment method's configuration.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BTCPayServer.Models.InvoicingModels;
using BTCPayServer.Services.Invoices;
using BTCPayServer.Services.Stores;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BTCPayServer.Payments
{
    [JsonConverter(typeof(PaymentMethodIdJsonConverter))]
    public sealed class PaymentMethodId : IEquatable<PaymentMethodId>
    {
        private readonly string _id;
        public PaymentMethodId(string id) => _id = id ?? throw new ArgumentNullException(nameof(id));
        public bool Equals(PaymentMethodId other) => other is not null && other._id == _id;
        public override bool Equals(object obj) => Equals(obj as PaymentMethodId);
        public override int GetHashCode() => _id.GetHashCode();
        public override string ToString() => _id;
        public static bool operator ==(PaymentMethodId a, PaymentMethodId b) => a?.Equals(b) ?? b is null;
        public static bool operator !=(PaymentMethodId a, PaymentMethodId b) => !(a == b);
    }

    public sealed class PaymentMethodIdJsonConverter : JsonConverter<PaymentMethodId>
    {
        public override PaymentMethodId ReadJson(JsonReader reader, Type objectType, PaymentMethodId existingValue, bool hasExistingValue, JsonSerializer serializer)
            => reader.Value is string s ? new PaymentMethodId(s) : null;
        public override void WriteJson(JsonWriter writer, PaymentMethodId value, JsonSerializer serializer) => writer.WriteValue(value.ToString());
    }

    /// <summary>What the host passes a handler when it creates an invoice's prompt for that handler.</summary>
    public class PaymentMethodContext
    {
        public StoreData Store { get; init; }
        public InvoiceEntity InvoiceEntity { get; init; }
        public PaymentPrompt Prompt { get; init; }
    }

    /// <summary>
    /// This stub declares only prompt configuration and detail parsing, whereas the host's
    /// interface also has further members, such as a step that runs before rates are fetched and a
    /// parser for the store's payment-method configuration.
    /// </summary>
    public interface IPaymentMethodHandler
    {
        PaymentMethodId PaymentMethodId { get; }
        /// <summary>Sets the prompt's currency, divisibility and details.</summary>
        Task ConfigurePrompt(PaymentMethodContext context);
        object ParsePaymentPromptDetails(JToken details);
        object ParsePaymentDetails(JToken details);
    }

    public class PaymentMethodHandlerDictionary
    {
        private readonly Dictionary<PaymentMethodId, IPaymentMethodHandler> _handlers;
        public PaymentMethodHandlerDictionary(IEnumerable<IPaymentMethodHandler> handlers)
            => _handlers = handlers.ToDictionary(h => h.PaymentMethodId);
        public IPaymentMethodHandler TryGet(PaymentMethodId id) => id is not null && _handlers.TryGetValue(id, out var h) ? h : null;
    }

    public interface IPaymentLinkExtension
    {
        PaymentMethodId PaymentMethodId { get; }
        string GetPaymentLink(PaymentPrompt prompt, IUrlHelper urlHelper);
    }

    public class CheckoutModelContext
    {
        public CheckoutModel Model { get; init; }
        public InvoiceEntity InvoiceEntity { get; init; }
        public PaymentPrompt Prompt { get; init; }
        public IUrlHelper UrlHelper { get; init; }
    }

    public interface ICheckoutModelExtension
    {
        PaymentMethodId PaymentMethodId { get; }
        void ModifyCheckoutModel(CheckoutModelContext context);
    }
}

namespace BTCPayServer.Payments.Lightning
{
    /// <summary>A store's Lightning payment method: the connection string of the node it is paid through.</summary>
    public class LightningPaymentMethodConfig
    {
        /// <summary>The connection string that names the server's own internal node.</summary>
        public const string InternalNode = "Internal Node";

        [JsonProperty("connectionString")]
        public string ConnectionString { get; set; }
    }
}
