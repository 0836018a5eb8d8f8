// Stand-in for the BTCPayServer host's view components (Icon, TruncateCenter, TitleHeader, UiExtensionPoint).
using System.Collections.Generic;
using System.Linq;
using System.Text.Encodings.Web;
using BTCPayServer.Abstractions.Contracts;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ViewComponents;

namespace BTCPayServer.Components.Icon
{
    /// <summary>The host draws icons from its sprite; the stand-in has none, so each icon is a blank placeholder.</summary>
    public class Icon : ViewComponent
    {
        public IViewComponentResult Invoke(string symbol)
            => new HtmlContentViewComponentResult(new HtmlString($"<svg role=\"img\" class=\"icon icon-{HtmlEncoder.Default.Encode(symbol)}\"></svg>"));
    }
}

namespace BTCPayServer.Components.TruncateCenter
{
    /// <summary>Shows a long text cut in the middle, with a copy button; in Vue mode the text is a Vue expression.</summary>
    public class TruncateCenter : ViewComponent
    {
        public IViewComponentResult Invoke(string text, string classes = null, int padding = 7, bool elastic = false, bool isVue = false)
        {
            var e = HtmlEncoder.Default;
            var bind = isVue ? ":" : "";
            var cut = isVue || elastic || text.Length <= 2 * padding ? text : text[..padding] + "…" + text[^padding..];
            var shown = isVue ? $"<span class=\"text-break\" v-text=\"{e.Encode(text)}\"></span>" : $"<span title=\"{e.Encode(text)}\">{e.Encode(cut)}</span>";
            return new HtmlContentViewComponentResult(new HtmlString(
                $"<span class=\"truncate-center {e.Encode(classes ?? "")}\">{shown} " +
                $"<button type=\"button\" class=\"btn btn-link p-0 clipboard-button\" {bind}data-clipboard=\"{e.Encode(text)}\" aria-label=\"Copy\"><svg class=\"icon icon-actions-copy\"></svg></button></span>"));
        }
    }
}

namespace BTCPayServer.Components.TitleHeader
{
    /// <summary>The page's title, from ViewData["Title"].</summary>
    public class TitleHeader : ViewComponent
    {
        public IViewComponentResult Invoke()
            => new HtmlContentViewComponentResult(new HtmlString($"<h2 class=\"title-header\">{HtmlEncoder.Default.Encode(ViewData["Title"]?.ToString() ?? "")}</h2>"));
    }
}

namespace BTCPayServer.Components.UIExtensionPoint
{
    public record UiExtensionPointModel(IReadOnlyList<string> Partials, object Model);

    /// <summary>Renders every partial that plug-ins registered for a location (view: Views/Shared/Components/UiExtensionPoint/Default.cshtml in the host).</summary>
    public class UiExtensionPoint : ViewComponent
    {
        private readonly IEnumerable<IUIExtension> _extensions;
        public UiExtensionPoint(IEnumerable<IUIExtension> extensions) => _extensions = extensions;

        public IViewComponentResult Invoke(string location, object model = null)
            => View(new UiExtensionPointModel(_extensions.Where(x => x.Location == location).Select(x => x.Partial).ToList(), model));
    }
}
