// Stand-in for BTCPayServer host namespaces that the plug-in's views import: BTCPayServer.Client holds the one
// policy the plug-in names; each of the others holds one empty marker so that the `using` directives compile.
namespace BTCPayServer.Client { public static class Policies { public const string CanModifyStoreSettings = "btcpay.store.canmodifystoresettings"; } }
namespace BTCPayServer.Models.LightningNodeViewModels { public static class NamespaceMarker { } }
namespace BTCPayServer.Lightning { public static class NamespaceMarker { } }
namespace BTCPayServer.Rating { public static class NamespaceMarker { } }
namespace BTCPayServer.Services.Apps { public static class NamespaceMarker { } }
namespace BTCPayServer.TagHelpers { public static class NamespaceMarker { } }
namespace BTCPayServer.Models { public static class NamespaceMarker { } }
namespace BTCPayServer.Views { public static class NamespaceMarker { } }
namespace BTCPayServer.Views.Stores { public static class NamespaceMarker { } }
namespace BTCPayServer.Views.Wallets { public static class NamespaceMarker { } }
namespace BTCPayServer.HostedServices { public static class NamespaceMarker { } }
namespace BTCPayServer.Components.Amount { public static class NamespaceMarker { } }
namespace BTCPayServer.Components.CopyField { public static class NamespaceMarker { } }
namespace BTCPayServer.Components.FormFloatingInput { public static class NamespaceMarker { } }
namespace BTCPayServer.Components.FormSelect { public static class NamespaceMarker { } }
namespace BTCPayServer.Components.HtmlSanitizer { public static class NamespaceMarker { } }
namespace BTCPayServer.Components.MessageModal { public static class NamespaceMarker { } }
namespace BTCPayServer.Components.RequestReviewButton { public static class NamespaceMarker { } }
namespace BTCPayServer.Components.StatusBadge { public static class NamespaceMarker { } }
namespace BTCPayServer.Components.StickySaveButton { public static class NamespaceMarker { } }
namespace BTCPayServer.Components.SwitchSlider { public static class NamespaceMarker { } }
namespace BTCPayServer.Components.ThemedImage { public static class NamespaceMarker { } }
namespace BTCPayServer.Components.ViewUrl { public static class NamespaceMarker { } }
namespace BTCPayServer.Components.WalletNav { public static class NamespaceMarker { } }
namespace BTCPayServer.Components.WalletsNav { public static class NamespaceMarker { } }
