/*
 * Supplies the payment link for a stablecoin prompt by parsing the prompt's details through the
 * handler and returning the active quote's payment request, but only while that quote is current
 * for the invoice and the store's running wallet tag.
 */
using System;
using Microsoft.AspNetCore.Mvc;
using BTCPayServer.Payments;
using BTCPayServer.Services.Invoices;

namespace BTCPayServer.Plugins.Flint.Payments
{
    public sealed class StablecoinPaymentLinkExtension : IPaymentLinkExtension
    {
        private readonly StablecoinPaymentMethodHandler _handler;

        public StablecoinPaymentLinkExtension(StablecoinPaymentMethodHandler handler)
        {
            _handler = handler ?? throw new ArgumentNullException(nameof(handler));
        }

        public PaymentMethodId PaymentMethodId => _handler.PaymentMethodId;

        public string GetPaymentLink(PaymentPrompt prompt, IUrlHelper urlHelper)
        {
            var rawDetails = prompt.Details;
            // Missing details and an explicit JSON null both mean there is no quote, so no link is
            // offered.
            if (rawDetails == null || rawDetails.Type == Newtonsoft.Json.Linq.JTokenType.Null)
                return null;
            try
            {
                // The as cast turns any other details type into null, which then falls through to
                // returning no link.
                var details = _handler.ParsePaymentPromptDetails(rawDetails) as StablecoinPromptDetails;
                var quote = details?.Quote;
                return quote != null &&
                       StablecoinCheckoutModelExtension.IsCurrent(prompt.ParentEntity, prompt, quote, _handler.RunningWalletTag(prompt.ParentEntity?.StoreId))
                    ? quote.PaymentRequest
                    : null;
            }
            catch (Exception)
            {
                // a malformed prompt must not break the payment link
                return null;
            }
        }
    }
}
