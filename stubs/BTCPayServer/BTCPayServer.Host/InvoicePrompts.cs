// Stand-in for the BTCPayServer host's invoice creation: each invoice gets a payment prompt from the
// registered handler of every payment method its store has enabled (configured and not excluded).
using BTCPayServer.Payments;
using BTCPayServer.Services.Invoices;

namespace BTCPayServer.Host;

public class InvoicePrompts(HostData data, PaymentMethodHandlerDictionary handlers, ILogger<InvoicePrompts> logger) : IHostedService
{
    public async Task StartAsync(CancellationToken cancellationToken)
    {
        foreach (var invoice in data.Invoices.GetInvoices().Where(i => i.PaymentPrompts.Count == 0))
        {
            var store = data.Stores.FindStore(invoice.StoreId);
            foreach (var id in store.GetEnabledPaymentIds())
            {
                if (handlers.TryGet(id) is not { } handler)
                    continue;
                var prompt = new PaymentPrompt { PaymentMethodId = id, ParentEntity = invoice };
                try
                {
                    await handler.ConfigurePrompt(new PaymentMethodContext { Store = store, InvoiceEntity = invoice, Prompt = prompt });
                    prompt.Rate = data.Rate(prompt.Currency, invoice.Currency);
                    data.Invoices.UpdatePrompt(invoice.Id, prompt);
                }
                catch (Exception e)
                {
                    logger.LogWarning(e, "No {PaymentMethodId} prompt for invoice {InvoiceId}", id, invoice.Id);
                }
            }
        }
    }

    public Task StopAsync(CancellationToken cancellationToken) => Task.CompletedTask;
}
