// Stand-in for the BTCPayServer host's invoices (BTCPayServer.Services.Invoices), kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using BTCPayServer.Client.Models;
using BTCPayServer.Payments;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BTCPayServer.Services.Invoices
{
    public class InvoiceEntity
    {
        public string Id { get; set; }
        public string StoreId { get; set; }
        public decimal Price { get; set; }
        public string Currency { get; set; }
        public InvoiceStatus Status { get; set; }
        public List<PaymentEntity> Payments { get; set; } = new();
        [JsonIgnore]
        public List<PaymentPrompt> PaymentPrompts { get; } = new();

        /// <summary>What is left to pay, in the invoice's currency.</summary>
        public decimal Remaining => Price - Payments.Sum(p => p.Value * p.Rate);

        public PaymentPrompt GetPaymentPrompt(PaymentMethodId id) => PaymentPrompts.FirstOrDefault(p => p.PaymentMethodId == id);
    }

    public class PaymentPrompt
    {
        public PaymentMethodId PaymentMethodId { get; set; }
        public string Currency { get; set; }
        public int Divisibility { get; set; }
        /// <summary>Invoice currency per unit of this prompt's currency.</summary>
        public decimal Rate { get; set; }
        public JToken Details { get; set; }
        public InvoiceEntity ParentEntity { get; set; }

        /// <summary>What is left to pay in this prompt's currency, rounded up to its divisibility.</summary>
        public decimal Due
        {
            get
            {
                var remaining = ParentEntity.Remaining;
                if (remaining <= 0 || Rate <= 0) return 0m;
                var scale = (decimal)Math.Pow(10, Divisibility);
                return Math.Ceiling(remaining / Rate * scale) / scale;
            }
        }
    }

    public class PaymentEntity
    {
        public PaymentMethodId PaymentMethodId { get; set; }
        public decimal Value { get; set; }
        /// <summary>Invoice currency per unit of the payment's currency.</summary>
        public decimal Rate { get; set; } = 1m;
        public JToken Details { get; set; }
    }

    public class InvoiceRepository
    {
        private readonly object _lock = new();
        private readonly Dictionary<string, InvoiceEntity> _invoices = new();

        public void Add(InvoiceEntity invoice)
        {
            lock (_lock) _invoices[invoice.Id] = invoice;
        }

        public IReadOnlyList<InvoiceEntity> GetInvoices()
        {
            lock (_lock) return _invoices.Values.ToList();
        }

        public InvoiceEntity GetInvoice(string id)
        {
            // This stub returns the invoice synchronously from memory and gives null for a null
            // id, whereas the host's repository loads invoices from its database through an async
            // method.
            lock (_lock) return id is not null && _invoices.TryGetValue(id, out var i) ? i : null;
        }

        public void UpdatePrompt(string invoiceId, PaymentPrompt prompt)
        {
            lock (_lock)
            {
                var prompts = _invoices[invoiceId].PaymentPrompts;
                var i = prompts.FindIndex(p => p.PaymentMethodId == prompt.PaymentMethodId);
                if (i < 0) prompts.Add(prompt); else prompts[i] = prompt;
            }
        }
    }
}

namespace BTCPayServer.Client.Models
{
    public enum InvoiceStatus { New, Processing, Settled, Expired, Invalid }
}

namespace BTCPayServer.Models.InvoicingModels
{
    public class CheckoutModel
    {
        public string InvoiceId { get; set; }
        public string StoreName { get; set; }
        public string Status { get; set; }
        public PaymentMethodId PaymentMethodId { get; set; }
        public string PaymentMethodCurrency { get; set; }
        public string Due { get; set; }
        public string PaymentLink { get; set; }
        public bool ShowPayInWalletButton { get; set; } = true;
        /// <summary>The Vue component the checkout mounts for this payment method, if any.</summary>
        public string CheckoutBodyComponentName { get; set; }
        public List<AvailablePaymentMethod> AvailablePaymentMethods { get; set; } = new();
        [JsonExtensionData]
        public Dictionary<string, JToken> AdditionalData { get; set; } = new();

        public class AvailablePaymentMethod
        {
            public PaymentMethodId PaymentMethodId { get; set; }
            public string DisplayName { get; set; }
        }
    }

    public class InvoiceDetailsModel
    {
        public string Id { get; set; }
        public string StoreId { get; set; }
        public string Status { get; set; }
        public string Price { get; set; }
        public List<BTCPayServer.Services.Invoices.PaymentEntity> Payments { get; set; } = new();
        /// <summary>Each prompt's payment method and its payment link, if its link extension gives one.</summary>
        public List<(string PaymentMethodId, string Due, string Link)> Prompts { get; set; } = new();
    }
}
