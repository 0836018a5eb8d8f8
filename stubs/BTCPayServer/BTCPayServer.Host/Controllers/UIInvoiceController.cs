// Stand-in for the BTCPayServer host's store list, checkout and invoice-details pages. The checkout
// model goes through the payment-link and checkout-model extensions of the prompt's payment method.
using BTCPayServer.Models.InvoicingModels;
using BTCPayServer.Payments;
using BTCPayServer.Services;
using BTCPayServer.Services.Invoices;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace BTCPayServer.Host.Controllers;

public class UIInvoiceController(
    HostData data,
    PaymentMethodHandlerDictionary handlers,
    IEnumerable<IPaymentLinkExtension> linkExtensions,
    IEnumerable<ICheckoutModelExtension> checkoutExtensions,
    DisplayFormatter displayFormatter) : Controller
{
    public static readonly JsonSerializerSettings CheckoutJson = new()
    {
        ContractResolver = new CamelCasePropertyNamesContractResolver(),
        StringEscapeHandling = StringEscapeHandling.EscapeHtml
    };

    [HttpGet("/")]
    public IActionResult Index() => View(data);

    [HttpGet("/i/{invoiceId}")]
    public IActionResult Checkout(string invoiceId, string paymentMethodId = null)
        => data.Invoices.GetInvoice(invoiceId) is { } invoice ? View(CheckoutModel(invoice, paymentMethodId)) : NotFound();

    [HttpGet("/i/{invoiceId}/status")]
    public IActionResult CheckoutStatus(string invoiceId, string paymentMethodId = null)
        => data.Invoices.GetInvoice(invoiceId) is { } invoice
            ? Content(JsonConvert.SerializeObject(CheckoutModel(invoice, paymentMethodId), CheckoutJson), "application/json")
            : NotFound();

    [HttpGet("/invoices/{invoiceId}")]
    public IActionResult Invoice(string invoiceId)
    {
        if (data.Invoices.GetInvoice(invoiceId) is not { } invoice)
            return NotFound();
        return View(new InvoiceDetailsModel
        {
            Id = invoice.Id,
            StoreId = invoice.StoreId,
            Status = invoice.Status.ToString(),
            Price = displayFormatter.Currency(invoice.Price, invoice.Currency),
            Payments = invoice.Payments,
            Prompts = invoice.PaymentPrompts.Select(p => (p.PaymentMethodId.ToString(), displayFormatter.Currency(p.Due, p.Currency, DisplayFormatter.CurrencyFormat.Code, p.Divisibility), PaymentLink(p))).ToList()
        });
    }

    private string PaymentLink(PaymentPrompt prompt)
        => linkExtensions.FirstOrDefault(l => l.PaymentMethodId == prompt.PaymentMethodId)?.GetPaymentLink(prompt, Url);

    /// <summary>
    /// This stub fills only id, store name, status, method list, due and payment link before the
    /// extensions run, while the host's checkout model carries many more fields, such as rates and
    /// expiry.
    /// </summary>
    private CheckoutModel CheckoutModel(InvoiceEntity invoice, string paymentMethodId)
    {
        var prompts = invoice.PaymentPrompts.Where(p => handlers.TryGet(p.PaymentMethodId) is not null).ToList();
        var prompt = prompts.FirstOrDefault(p => p.PaymentMethodId.ToString() == paymentMethodId) ?? prompts.FirstOrDefault();
        var model = new CheckoutModel
        {
            InvoiceId = invoice.Id,
            StoreName = data.Stores.FindStore(invoice.StoreId)?.StoreName,
            Status = invoice.Status.ToString(),
            AvailablePaymentMethods = prompts.Select(p => new CheckoutModel.AvailablePaymentMethod { PaymentMethodId = p.PaymentMethodId, DisplayName = p.Currency }).ToList()
        };
        if (prompt is null)
            return model;
        model.PaymentMethodId = prompt.PaymentMethodId;
        model.PaymentMethodCurrency = prompt.Currency;
        model.Due = displayFormatter.Currency(prompt.Due, prompt.Currency, DisplayFormatter.CurrencyFormat.Code, prompt.Divisibility);
        model.PaymentLink = PaymentLink(prompt);
        foreach (var extension in checkoutExtensions.Where(x => x.PaymentMethodId == prompt.PaymentMethodId))
            extension.ModifyCheckoutModel(new CheckoutModelContext { Model = model, InvoiceEntity = invoice, Prompt = prompt, UrlHelper = Url });
        return model;
    }
}
