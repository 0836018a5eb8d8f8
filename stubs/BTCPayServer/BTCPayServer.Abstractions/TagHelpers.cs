// Stand-in for the BTCPayServer host's tag helpers (BTCPayServer.Abstractions.TagHelpers).
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace BTCPayServer.Abstractions.TagHelpers
{
    /// <summary>The host would let this inline script through its content security policy; the stand-in sets no policy.</summary>
    [HtmlTargetElement("script")]
    public class CSPInlineScriptTagHelper : TagHelper
    {
    }

    /// <summary>Hides the element from users without the permission; the stand-in serves the pages that use it only to a user
    /// who holds that permission, so it hides nothing.</summary>
    [HtmlTargetElement(Attributes = "permission")]
    public class PermissionTagHelper : TagHelper
    {
        public string Permission { get; set; }
    }
}
