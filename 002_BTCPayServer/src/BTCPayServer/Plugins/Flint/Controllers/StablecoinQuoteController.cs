/*
 * Answers the checkout's quote request for one invoice and stablecoin payment method. It finds the
 * invoice's prompt and the handler registered for that id, asks the handler for a quote on the
 * posted chain, writes the prompt back and returns the quote as JSON. Because the prompt is saved
 * after each successful quote, later reads of the invoice see what the handler put on it. Quote
 * refusals come back as an error field with 400, and any other failure with 502.
 */
using System;
using System.Threading.Tasks;
using BTCPayServer.Payments;
using BTCPayServer.Plugins.Flint.Payments;
using BTCPayServer.Services.Invoices;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BTCPayServer.Plugins.Flint.Controllers
{
    /// <summary>
    /// The checkout's quote URL: it posts the chain the payer picked, and gets back
    /// {quote: {...}} or {error: "..."}.
    /// </summary>
    [Route("plugins/flint/invoices/{invoiceId}/{paymentMethodId}")]
    public class StablecoinQuoteController : Controller
    {
        private readonly InvoiceRepository _invoices;
        private readonly PaymentMethodHandlerDictionary _handlers;
        private readonly ILogger<StablecoinQuoteController> _logger;

        public StablecoinQuoteController(InvoiceRepository invoices, PaymentMethodHandlerDictionary handlers, ILogger<StablecoinQuoteController> logger)
        {
            _invoices = invoices;
            _handlers = handlers;
            _logger = logger;
        }

        [HttpPost("quote")]
        public async Task<IActionResult> Quote(string invoiceId, string paymentMethodId, [FromForm] string chain)
        {
            var id = new PaymentMethodId(paymentMethodId);
            var invoice = _invoices.GetInvoice(invoiceId);
            var prompt = invoice?.GetPaymentPrompt(id);
            // A missing invoice, a missing prompt and a handler of another type all give 404, so
            // this route serves only stablecoin prompts.
            if (prompt == null || _handlers.TryGet(id) is not StablecoinPaymentMethodHandler handler)
                return NotFound();
            try
            {
                var quote = await handler.QuoteAsync(prompt, chain);
                _invoices.UpdatePrompt(invoice.Id, prompt);
                return JsonBody(new JObject { ["quote"] = StablecoinCheckoutModelExtension.CheckoutQuote(quote) }, 200);
            }
            catch (StablecoinQuoteException e)
            {
                // The handler's refusal text is returned unchanged with 400, for example "USDC on
                // that network is not offered for this invoice."
                return JsonBody(new JObject { ["error"] = e.Message }, 400);
            }
            catch (Exception e)
            {
                // Other failures are logged with their details but answered with a fixed message,
                // so their text never reaches the payer; the 502 status tells them apart from
                // refusals.
                _logger.LogWarning(e, "No {PaymentMethodId} quote on {Chain} for invoice {InvoiceId}", id, chain, invoiceId);
                return JsonBody(new JObject { ["error"] = "This network cannot take the payment right now. Try another." }, 502);
            }
        }

        /// <summary>
        /// The JSON is written by hand without indentation so that each status code is sent with
        /// its own body.
        /// </summary>
        private static ContentResult JsonBody(JObject body, int statusCode)
            => new() { Content = body.ToString(Formatting.None), ContentType = "application/json", StatusCode = statusCode };
    }
}
