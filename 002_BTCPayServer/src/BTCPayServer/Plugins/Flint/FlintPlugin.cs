using System.Linq;
using BTCPayServer.Abstractions.Extensions;
using BTCPayServer.Abstractions.Models;
using BTCPayServer.Payments;
using BTCPayServer.Plugins.Flint.Payments;
using BTCPayServer.Plugins.Flint.Services;
using Microsoft.Extensions.DependencyInjection;

namespace BTCPayServer.Plugins.Flint
{
    /// <summary>
    /// The plug-in as the host loads it: each store's Spark wallet, and USDC and USDT payments that
    /// reach it from other chains.
    /// </summary>
    public class FlintPlugin : BaseBTCPayServerPlugin
    {
        public override string Identifier => "BTCPayServer.Plugins.Flint";
        public override string Name => "Flint";

        public override void Execute(IServiceCollection services)
        {
            services.AddSingleton<SparkWallets>();
            // Starting it starts every configured store's wallet, and hands the SDK the log bridge.
            services.AddHostedService(sp => sp.GetRequiredService<SparkWallets>());
            foreach (var asset in StablecoinPayments.Assets)
            {
                services.AddSingleton<IPaymentMethodHandler>(sp => new StablecoinPaymentMethodHandler(asset, sp.GetRequiredService<SparkWallets>()));
                services.AddSingleton<IPaymentLinkExtension>(sp => new StablecoinPaymentLinkExtension(Handler(sp, asset)));
                services.AddSingleton<ICheckoutModelExtension>(sp => new StablecoinCheckoutModelExtension(Handler(sp, asset)));
            }
            services.AddUIExtension("checkout-end", "/Views/Shared/Spark/StablecoinCheckout.cshtml");
            services.AddUIExtension("invoice-details-payments", "/Views/Shared/Spark/StablecoinInvoicePayments.cshtml");
            // The controllers and the compiled views.
            services.AddControllersWithViews().AddApplicationPart(typeof(FlintPlugin).Assembly);
        }

        private static StablecoinPaymentMethodHandler Handler(System.IServiceProvider sp, StablecoinAsset asset)
            => sp.GetServices<IPaymentMethodHandler>().OfType<StablecoinPaymentMethodHandler>().Single(h => h.Asset == asset);
    }
}
