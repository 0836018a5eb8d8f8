/*
 * Renders the stablecoin payment panel of the checkout page, but only when one or more of the
 * invoice's payment methods resolve through StablecoinPayments.For; otherwise the render pass
 * writes nothing. When it does render, it writes a style block scoped to the panel, a template
 * element, and an inline script that registers a Vue component reading all of its state from the
 * model's flintStablecoin entry. The only values computed on the server are two icon URL maps,
 * built once per render and serialised into the script with Safe.Json. Quotes, addresses and
 * amounts are bound or fetched in the browser. The two nested tag helper classes turn the vc:icon
 * and vc:truncate-center elements into view component calls, forwarding only the attributes the
 * markup sets.
 */
#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    #nullable restore
    #line (1,2)-(1,56) 1 "C:/Users/User/Desktop/btcpayserver-fundme-plugin/BTCPayServer.Plugins.Flint/Views/Shared/Spark/StablecoinCheckout.cshtml"
using System.Text.Encodings.Web;

    #line default
    #line hidden
    #line (2,2)-(2,49) 1 "C:/Users/User/Desktop/btcpayserver-fundme-plugin/BTCPayServer.Plugins.Flint/Views/Shared/Spark/StablecoinCheckout.cshtml"
using BTCPayServer.Client;

    #line default
    #line hidden
    #line (3,2)-(3,37) 1 "C:/Users/User/Desktop/btcpayserver-fundme-plugin/BTCPayServer.Plugins.Flint/Views/Shared/Spark/StablecoinCheckout.cshtml"
using BTCPayServer.Models.InvoicingModels;

    #line default
    #line hidden
    #line (5,2)-(5,35) 1 "C:/Users/User/Desktop/btcpayserver-fundme-plugin/BTCPayServer.Plugins.Flint/Views/Shared/Spark/StablecoinCheckout.cshtml"
using BTCPayServer.Plugins.Flint.Services;

    #line default
    #line hidden
    #line (6,2)-(6,28) 1 "C:/Users/User/Desktop/btcpayserver-fundme-plugin/BTCPayServer.Plugins.Flint/Views/Shared/Spark/StablecoinCheckout.cshtml"
using Microsoft.AspNetCore.Html;

    #line default
    #line hidden
#nullable disable
    /// <summary>
    /// Razor page typed to CheckoutModel. Its single render pass, ExecuteAsync, writes the markup
    /// in document order and reuses one execution context field for each of its three tag helper
    /// elements, so each Begin must be matched by an End before the next element starts.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Shared/Spark/StablecoinCheckout.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Shared_Spark_StablecoinCheckout : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<CheckoutModel>
    {
        /// <summary>
        /// Holds the context of the tag helper element being rendered right now. Begin replaces it
        /// and End hands back the enclosing one, so it is only meaningful between a matching pair.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        /// <summary>
        /// Scratch buffer for an attribute value captured between BeginWriteTagHelperAttribute and
        /// EndWriteTagHelperAttribute. It is copied into the helper property at once, before the
        /// next attribute overwrites it.
        /// </summary>
        private string __tagHelperStringValueBuffer;
        /// <summary>
        /// Runs the tag helpers attached to the current execution context; this one instance serves
        /// every tag helper element on the page.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                // Created on first use because it needs this page's StartTagHelperWritingScope and
                // EndTagHelperWritingScope delegates.
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        /// <summary>
        /// Each of these is created through CreateTagHelper just before its element is rendered,
        /// and is then held here.
        /// </summary>
        private global::BTCPayServer.Abstractions.TagHelpers.CSPInlineScriptTagHelper __BTCPayServer_Abstractions_TagHelpers_CSPInlineScriptTagHelper;
        private __Generated__IconViewComponentTagHelper __IconViewComponentTagHelper;
        private __Generated__TruncateCenterViewComponentTagHelper __TruncateCenterViewComponentTagHelper;
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole panel in order. The three locals below are the only server-computed
        /// data, and everything after the offered check is skipped as one block when no stablecoin
        /// method is available.
        /// </summary>
        public override async Task ExecuteAsync()
        {
#nullable restore
#line (8,2)-(12,2) "C:/Users/User/Desktop/btcpayserver-fundme-plugin/BTCPayServer.Plugins.Flint/Views/Shared/Spark/StablecoinCheckout.cshtml"

    // True only if Model and its method list are both non-null and a method id resolves through
    // StablecoinPayments.For. A null Model or null list makes the chain yield null, which the ==
    // true comparison turns into false instead of an exception.
    var offered = Model?.AvailablePaymentMethods?.Any(pm => StablecoinPayments.For(pm.PaymentMethodId) is not null) == true;
    // Maps each network key to a URL resolved by Url.Content: a stored path 'img/x.svg' becomes
    // '/img/x.svg' at the site root, or '/base/img/x.svg' under a path base. The script's iconFor
    // lower-cases the chain before the lookup, so a key with upper-case letters is never found and
    // that network shows no icon.
    var networkIcons = StablecoinPayments.NetworkIconPaths.ToDictionary(pair => pair.Key, pair => Url.Content("~/" + pair.Value));
    // Keyed by asset symbol and looked up in the script with data.asset exactly as sent, with no
    // case folding, so the two must match character for character. ToDictionary throws if two
    // assets share a symbol.
    var tokenIcons = StablecoinPayments.Assets.ToDictionary(asset => asset.Symbol, asset => Url.Content("~/" + StablecoinPayments.TokenIcon(asset)));

#line default
#line hidden
#nullable disable

#nullable restore
#line (14,5)-(15,1) "C:/Users/User/Desktop/btcpayserver-fundme-plugin/BTCPayServer.Plugins.Flint/Views/Shared/Spark/StablecoinCheckout.cshtml"
// The style, template and script below are written only when offered is true. Without a stablecoin
// method, the component name is never registered on the page.
if (offered)
{

#line default
#line hidden
#nullable disable

            // Every selector is anchored on one of the panel's ids, so these rules touch nothing
            // else on the checkout page.
            WriteLiteral("    <style>\n        #FlintStablecoinCheckout .flint-networks {\n            display: grid;\n            grid-template-columns: repeat(2, minmax(0, 1fr));\n            gap: var(--btcpay-space-s);\n        }\n        #FlintStablecoinCheckout .flint-network {\n            display: flex;\n            align-items: center;\n            gap: var(--btcpay-space-s);\n            text-align: start;\n        }\n        #FlintStablecoinCheckout .flint-network img,\n        #FlintStablecoinCheckout .flint-network-chosen img {\n            width: 24px;\n            height: 24px;\n            flex: none;\n        }\n        #FlintStablecoinCheckout .flint-network.active {\n            border-color: var(--btcpay-primary);\n            box-shadow: 0 0 0 1px var(--btcpay-primary);\n        }\n        #FlintStablecoinCheckout .flint-inline-icon {\n            width: 1.25em;\n            height: 1.25em;\n            vertical-align: -.3em;\n            margin-inline-end: .25em;\n        }\n        #FlintStablecoinCheckout details > summary {\n            cursor: pointer;\n        }\n        /* The same size as the copy button truncate-center draws beside the address. */\n        #FlintStablecoinAmount .clipboard-button {\n            line-height: 1;\n        }\n        #FlintStablecoinAmount .clipboard-button .icon {\n            --icon-size: 1em;\n        }\n    </style>\n");
            WriteLiteral("    <template");
            // The id is written in two parts that join into FlintStablecoinCheckoutTemplate, the
            // selector the component's template option points at. Renaming either side alone
            // leaves the component without markup.
            BeginWriteAttribute("id", " id=\"", 3525, "\"", 3599, 2);
            WriteAttributeValue("", 3530, "FlintStablecoinCheckout", 3530, 61, false);
            WriteAttributeValue("", 3591, "Template", 3591, 8, true);
            EndWriteAttribute();
            // Branches in a fixed order. With no networks, only the warning shows in the top
            // block; otherwise the picker shows while picking, and the chosen network with its
            // Change button shows when not. Below that, exactly one of loading, error, quote or
            // withdrawn notice shows, in that priority. Loading shows regardless of picking, but
            // the other three are hidden while picking, so pressing Change hides a quote without
            // discarding it.
            WriteLiteral(">\n        <div class=\"payment-box\" id=\"FlintStablecoinCheckout\">\n            <div v-if=\"networks.length === 0\" class=\"alert alert-warning\" role=\"alert\" id=\"FlintStablecoinUnavailable\">\n                {{ asset }} payments are unavailable for this invoice right now. Please pay another way.\n            </div>\n            <template v-else>\n                <div v-if=\"picking\" class=\"mb-3\" id=\"FlintStablecoinNetworks\">\n                    <p class=\"mb-2\" id=\"FlintStablecoinNetworkPrompt\">Which network are you sending {{ asset }} on?</p>\n                    <div class=\"flint-networks\" role=\"radiogroup\" aria-labelledby=\"FlintStablecoinNetworkPrompt\">\n                        <button v-for=\"network in networks\" :key=\"network.chain\" type=\"button\" role=\"radio\"\n                                class=\"btn btn-outline-secondary flint-network\" :class=\"{ active: network.chain === chain }\"\n                                :aria-checked=\"network.chain === chain ? 'true' : 'false'\" :disabled=\"loading\"\n                                :id=\"'FlintStablecoinNetwork-' + network.chain\" v-on:click=\"pick(network.chain)\">\n                            <img v-if=\"iconFor(network.chain)\" :src=\"iconFor(network.chain)\" " +
                "alt" + "=\"\" />\n                            <span>{{ network.name }}</span>\n                        </button>\n                    </div>\n                </div>\n                <div v-else class=\"flint-network-chosen d-flex align-items-center justify-content-center gap-2 mb-3\" id=\"FlintStablecoinNetworkChosen\">\n                    <img v-if=\"iconFor(chain)\" :src=\"iconFor(chain)\" " +
                "alt" + "=\"\" />\n                    <span>{{ asset }} on <strong>{{ chosenName }}</strong></span>\n                    <button type=\"button\" class=\"btn btn-link btn-sm p-0\" id=\"FlintStablecoinChangeNetwork\" :disabled=\"loading\" v-on:click=\"choosing = true\">Change</button>\n                </div>\n            </template>\n\n            <div v-if=\"loading\" class=\"text-center text-secondary py-4\">\n                <span class=\"spinner-border spinner-border-sm\" role=\"status\"></span>\n                <span class=\"ms-2\">Getting a quote…</span>\n            </div>\n\n            <div v-else-if=\"error && !picking\" class=\"alert alert-danger\" role=\"alert\" id=\"FlintStablecoinError\">{{ error }}</div>\n\n            <template v-else-if=\"quote && !picking\">\n");
            // The QR encodes quote.paymentRequest, but clicking it copies quote.address. The two
            // differ whenever the request is a URI rather than a bare address, which is the case
            // isWalletLink tests for.
            WriteLiteral("                <div class=\"qr-container clipboard-button\" :data-qr-value=\"quote.paymentRequest\" :data-clipboard=\"quote.address\" data-clipboard-confirm-element=\"#FlintStablecoinAddress [data-clipboard]\" id=\"FlintStablecoinQr\">\n                    <div>\n                        <qrcode :value=\"quote.paymentRequest\" tag=\"div\" :options=\"qrOptions\" />\n                    </div>\n                    <img v-if=\"iconFor(quote.chain)\" class=\"qr-icon\" :src=\"iconFor(quote.chain)\" :alt=\"quote.chainName\" id=\"FlintStablecoinQrIcon\" />\n                </div>\n                <div class=\"input-group mt-3\">\n                    <div class=\"form-floating\" id=\"FlintStablecoinAmount\">\n");
            // quote.amount is shown and copied as received, with no rounding or formatting here,
            // so the payer copies exactly what the server quoted.
            WriteLiteral("                        <div class=\"form-control-plaintext d-flex align-items-center gap-2\">\n                            <span id=\"FlintStablecoinAmountValue\">{{ quote.amount }}</span>\n                            <button type=\"button\" class=\"btn btn-link p-0 clipboard-button\" :data-clipboard=\"quote.amount\" aria-label=\"Copy the amount\">\n                                ");
            // A self-closing element, so its child content delegate is empty and only the symbol
            // attribute reaches the Icon view component.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("vc:icon", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.SelfClosing, "edfe923eec593a5acbae125a509edafcfb1281f6f2ed6d30885eea25df2724b811767", async() => {
            }
            );
            // A fresh helper is created for this element and attached to the current context
            // before its attributes are filled in.
            __IconViewComponentTagHelper = CreateTagHelper<__Generated__IconViewComponentTagHelper>();
            __tagHelperExecutionContext.Add(__IconViewComponentTagHelper);
            // The attribute text is captured through a writing scope and then copied into both the
            // helper property and the context's attribute list; ProcessInvokeAsyncArgs checks that
            // list with ContainsName.
            BeginWriteTagHelperAttribute();
            WriteLiteral("actions-copy");
            __tagHelperStringValueBuffer = EndWriteTagHelperAttribute();
            __IconViewComponentTagHelper.symbol = __tagHelperStringValueBuffer;
            __tagHelperExecutionContext.AddTagHelperAttribute("symbol", __IconViewComponentTagHelper.symbol, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            // RunAsync calls the helper's ProcessAsync. If the helper leaves the content
            // unmodified, SetOutputContentAsync falls back to rendering the element's own child
            // content.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            // Ending the scope restores the outer context; the next element's Begin must come
            // after this.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\n                            </button>\n                        </div>\n                        <label><img v-if=\"tokenIcon\" class=\"flint-inline-icon\" :src=\"tokenIcon\" " +
                "alt" + "=\"\" />Send exactly ({{ asset }})</label>\n                    </div>\n                </div>\n                <div class=\"input-group mt-3\">\n                    <div class=\"form-floating\" id=\"FlintStablecoinAddress\">\n                        ");
            // The address exists only in the browser, so text receives the literal expression
            // 'quote.address' rather than an address, together with isVue set to true.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("vc:truncate-center", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.SelfClosing, "edfe923eec593a5acbae125a509edafcfb1281f6f2ed6d30885eea25df2724b813679", async() => {
            }
            );
            __TruncateCenterViewComponentTagHelper = CreateTagHelper<__Generated__TruncateCenterViewComponentTagHelper>();
            __tagHelperExecutionContext.Add(__TruncateCenterViewComponentTagHelper);
            BeginWriteTagHelperAttribute();
            WriteLiteral("quote.address");
            __tagHelperStringValueBuffer = EndWriteTagHelperAttribute();
            __TruncateCenterViewComponentTagHelper.text = __tagHelperStringValueBuffer;
            __tagHelperExecutionContext.AddTagHelperAttribute("text", __TruncateCenterViewComponentTagHelper.text, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            __TruncateCenterViewComponentTagHelper.isVue = true;
            __tagHelperExecutionContext.AddTagHelperAttribute("is-vue", __TruncateCenterViewComponentTagHelper.isVue, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            // padding and elastic are assigned as typed values, not captured strings, so the
            // argument dictionary carries the int 15 and the bool true.
            __TruncateCenterViewComponentTagHelper.padding = 15;
            __tagHelperExecutionContext.AddTagHelperAttribute("padding", __TruncateCenterViewComponentTagHelper.padding, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            __TruncateCenterViewComponentTagHelper.elastic = true;
            __tagHelperExecutionContext.AddTagHelperAttribute("elastic", __TruncateCenterViewComponentTagHelper.elastic, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            BeginWriteTagHelperAttribute();
            WriteLiteral("form-control-plaintext");
            __tagHelperStringValueBuffer = EndWriteTagHelperAttribute();
            __TruncateCenterViewComponentTagHelper.classes = __tagHelperStringValueBuffer;
            __tagHelperExecutionContext.AddTagHelperAttribute("classes", __TruncateCenterViewComponentTagHelper.classes, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            // The contract details appear only when the quote carries a contract. The expiry
            // notice depends on the now clock, which advances every five seconds, so it can appear
            // up to five seconds after offeredUntil passes. The wallet button needs both a
            // URI-style request and the model's showPayInWalletButton flag.
            WriteLiteral("\n                        <label>{{ asset }} address on <img v-if=\"iconFor(quote.chain)\" class=\"flint-inline-icon\" :src=\"iconFor(quote.chain)\" " +
                "alt" + "=\"\" />{{ quote.chainName }}</label>\n                    </div>\n                </div>\n                <p class=\"text-secondary small mt-3 mb-2\" id=\"FlintStablecoinInstructions\">\n                    Send exactly this amount of {{ asset }} on {{ quote.chainName }}, in one transaction. Any other\n                    token or network sent here is lost.\n                </p>\n                <details v-if=\"quote.contract\" class=\"text-secondary small mb-2\" id=\"FlintStablecoinMore\">\n                    <summary>More details</summary>\n                    <p class=\"mt-2 mb-1\">\n                        The {{ asset }} token contract on {{ quote.chainName }}, for checking your wallet is sending the\n                        right token. <strong>Never send anything to it</strong> — send to the address above.\n                    </p>\n                    <p class=\"font-monospace text-break mb-0\" id=\"FlintStablecoinContract\">{{ quote.contract }}</p>\n                </details>\n                <p v-if=\"expired\" class=\"text-warning small mb-2\" id=\"FlintStablecoinExpired\">\n    " +
                "                This address is no longer offered.\n                    <button type=\"button\" class=\"btn btn-link btn-sm p-0 align-baseline\" v-on:click=\"requestQuote\">Get a fresh one</button>\n                    before you send.\n                </p>\n                <p class=\"text-secondary small mb-0\">\n                    It can take a few minutes after you send for the payment to show here.\n                </p>\n                <a v-if=\"isWalletLink && model.showPayInWalletButton\" class=\"btn btn-primary rounded-pill w-100 mt-4\" id=\"FlintStablecoinPayInWallet\" target=\"_blank\" rel=\"noreferrer noopener\" :href=\"quote.paymentRequest\">Pay in wallet</a>\n            </template>\n\n");
            // Shown only when no quote survives for the chosen chain and the withdrawn entry names
            // that same chain. A reason of 'wallet' gets the first wording; any other reason,
            // including a missing one, gets the partial-payment wording. Both buttons call
            // requestQuote on the chain that is still selected.
            WriteLiteral("            <div v-else-if=\"withdrawn && !picking\" class=\"alert alert-warning\" role=\"alert\" id=\"FlintStablecoinWithdrawn\">\n                <template v-if=\"data.withdrawn.reason === 'wallet'\">\n                    The {{ asset }} address shown before is no longer offered. <strong>Do not send anything to it.</strong>\n                    <button type=\"button\" class=\"btn btn-link p-0 align-baseline\" id=\"FlintStablecoinRequote\" v-on:click=\"requestQuote\">Get a new address</button>\n                </template>\n                <template v-else>\n                    Part of this invoice has been paid since its {{ asset }} address was shown, so that address is no longer\n                    offered. <strong>Do not send anything more to it.</strong>\n                    <button type=\"button\" class=\"btn btn-link p-0 align-baseline\" id=\"FlintStablecoinRequote\" v-on:click=\"requestQuote\">Get a new address for what is left</button>\n                </template>\n            </div>\n        </div>\n    </template>\n");
            WriteLiteral("    ");
            // The whole component script is the child content of a script element handled by
            // CSPInlineScriptTagHelper; this delegate produces that body, including the values
            // written into it below.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("script", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "edfe923eec593a5acbae125a509edafcfb1281f6f2ed6d30885eea25df2724b820150", async() => {
                WriteLiteral("\n        (function () {\n            const networkIcons = ");
#nullable restore
#line (197,34)-(197,63) 1 "C:/Users/User/Desktop/btcpayserver-fundme-plugin/BTCPayServer.Plugins.Flint/Views/Shared/Spark/StablecoinCheckout.cshtml"
// Turns the icon maps into script values keyed as on the server. Lookups in the script fall back
// to null when a key is absent, so a missing icon only hides the img.
Write(Safe.Json(networkIcons));

#line default
#line hidden
#nullable disable
                WriteLiteral(";\n            const tokenIcons = ");
#nullable restore
#line (198,32)-(198,60) 1 "C:/Users/User/Desktop/btcpayserver-fundme-plugin/BTCPayServer.Plugins.Flint/Views/Shared/Spark/StablecoinCheckout.cshtml"
Write(Safe.Json(tokenIcons));

#line default
#line hidden
#nullable disable
                WriteLiteral(";\n\n            Vue.component(");
#nullable restore
#line (200,27)-(200,75) 1 "C:/Users/User/Desktop/btcpayserver-fundme-plugin/BTCPayServer.Plugins.Flint/Views/Shared/Spark/StablecoinCheckout.cshtml"
// Both the registered name and the template selector are written as JSON strings. The selector
// must equal the id written on the template element above.
Write(Safe.Json("FlintStablecoinCheckout"));

#line default
#line hidden
#nullable disable
                WriteLiteral(", {\n                props: ['model', 'nfcSupported', 'nfcScanning', 'nfcErrorMessage', 'nfcWarningMessage'],\n                template: ");
#nullable restore
#line (202,27)-(202,76) 1 "C:/Users/User/Desktop/btcpayserver-fundme-plugin/BTCPayServer.Plugins.Flint/Views/Shared/Spark/StablecoinCheckout.cshtml"
Write(Safe.Json("#FlintStablecoinCheckoutTemplate"));

#line default
#line hidden
#nullable disable
                // chain is the selected network, with '' meaning none yet. While loading is true,
                // the network and Change buttons are disabled, which keeps a second request from
                // starting. now holds whole seconds, the value the expired check compares with
                // quote.offeredUntil.
                WriteLiteral(@",
                components: {
                    qrcode: VueQrcode
                },
                data () {
                    return {
                        chain: '',
                        // True while the payer is choosing again after a network was already picked.
                        choosing: false,
                        loading: false,
                        error: null,
                        // The quote this page just requested, shown until the invoice's own model moves on from the
                        // quote it carried when the answer came back (localBasis) — or withdraws this one.
                        localQuote: null,
                        localBasis: null,
                        now: Math.floor(Date.now() / 1000),
                        timer: null
                    };
                },
                computed: {
                    data () {
                        return this.model[");
#nullable restore
#line (230,43)-(230,94) 1 "C:/Users/User/Desktop/btcpayserver-fundme-plugin/BTCPayServer.Plugins.Flint/Views/Shared/Spark/StablecoinCheckout.cshtml"
// Everything the component shows comes from this one model key. When the key is missing, a stub
// with an empty network list makes the panel show the unavailable warning instead of failing.
Write(Safe.Json("flintStablecoin"));

#line default
#line hidden
#nullable disable
                // picking is true while no chain is chosen or while re-choosing: chain '' gives
                // true, and a set chain with choosing false gives false. chosenName falls back to
                // the raw chain id when the network list does not contain it.
                WriteLiteral(@"] || { networks: [] };
                    },
                    asset () {
                        return this.data.asset || '';
                    },
                    tokenIcon () {
                        return tokenIcons[this.asset] || null;
                    },
                    networks () {
                        return this.data.networks || [];
                    },
                    picking () {
                        return this.choosing || !this.chain;
                    },
                    chosenName () {
                        const network = this.networks.find(n => n.chain === this.chain);
                        return network ? network.name : this.chain;
                    },
                    modelQuoteId () {
                        return this.data.quote ? this.data.quote.id : null;
                    },
                    withdrawnId () {
                        return this.data.withdrawn ? this.data.withdrawn.id : null;
                    },
                    quote ");
                // Example: with chain 'a', localQuote {id 'q2', chain 'a'} and withdrawnId null,
                // the result is the local quote. Once withdrawnId becomes 'q2', it falls to
                // data.quote, and if that quote is on chain 'b' the result is null, letting
                // withdrawn turn true when the withdrawn entry is on 'a'. With no chain chosen,
                // any model quote is shown. expired uses strict less-than, so a quote still counts
                // as live while now equals offeredUntil.
                WriteLiteral(@"() {
                        // The one just requested until the status poll catches up (the watchers below let go of it
                        // then); the invoice's own quote after that. Never one the server has withdrawn: the model
                        // stops carrying it, and a copy held here must not outlive that.
                        const local = this.localQuote;
                        if (local && local.chain === this.chain && local.id !== this.withdrawnId)
                            return local;
                        const shown = this.data.quote;
                        if (shown && (!this.chain || shown.chain === this.chain))
                            return shown;
                        return null;
                    },
                    withdrawn () {
                        return !this.quote && !!this.data.withdrawn && this.data.withdrawn.chain === this.chain;
                    },
                    expired () {
                        return !!this.quote && this.quote.offeredUntil < this.now;
                    },
                    isWalletLink () {
                        return !!this");
                // A request containing a colon, such as 'scheme:addr?amount=1', counts as a wallet
                // link; a bare address does not, and the pay-in-wallet button stays hidden.
                // Switching payment method restores chain from the model's quote, else from its
                // withdrawn entry, else clears it, sending the payer back to the picker. Example
                // for modelQuoteId: the model carried 'q1' when the answer 'q2' arrived, so
                // localBasis is 'q1'. A later 'q2', 'q3' or null all differ from 'q1' and drop the
                // local copy.
                WriteLiteral(@".quote && this.quote.paymentRequest.indexOf(':') !== -1;
                    }
                },
                watch: {
                    // One component serves USDC and USDT, so switching between them must not carry a network or a
                    // quote across.
                    'model.paymentMethodId' () {
                        this.chain = this.data.quote ? this.data.quote.chain : this.data.withdrawn ? this.data.withdrawn.chain : '';
                        this.choosing = false;
                        this.localQuote = null;
                        this.error = null;
                    },
                    // The model moved on from the quote it carried when this page's request came back: it now
                    // carries that request's quote, somebody else's, or none. Either way it is the authority again.
                    modelQuoteId (id) {
                        if (this.localQuote && id !== this.localBasis)
                            this.localQuote = null;
                    },
                    withdrawnId (id");
                // Order in mounted matters: a model quote wins over a withdrawn entry. Only when
                // there is neither and exactly one network is offered does it request a quote on
                // its own; with two or more networks the payer must pick. The five-second interval
                // is the only thing that advances now, and beforeDestroy stops it.
                WriteLiteral(@") {
                        if (this.localQuote && this.localQuote.id === id)
                            this.localQuote = null;
                    }
                },
                mounted () {
                    if (this.data.quote) {
                        this.chain = this.data.quote.chain;
                    } else if (this.data.withdrawn) {
                        this.chain = this.data.withdrawn.chain;
                    } else if (this.networks.length === 1) {
                        // Nothing to choose, so there is nothing to wait for either.
                        this.pick(this.networks[0].chain);
                    }
                    this.timer = setInterval(() => { this.now = Math.floor(Date.now() / 1000); }, 5000);
                },
                beforeDestroy () {
                    if (this.timer)
                        clearInterval(this.timer);
                },
                methods: {
                    iconFor (chain) {
     ");
                // iconFor lower-cases before the lookup, so chain 'ABC' finds the key 'abc'; an
                // empty or missing chain returns null. pick clears choosing before requesting, so
                // the picker closes at once and the spinner shows. requestQuote does nothing
                // without both a chain and a quoteUrl. It posts only the chain as a form field and
                // treats an unparsable reply body as empty.
                WriteLiteral(@"                   return chain ? networkIcons[String(chain).toLowerCase()] || null : null;
                    },
                    pick (chain) {
                        this.chain = chain;
                        this.choosing = false;
                        this.requestQuote();
                    },
                    async requestQuote () {
                        if (!this.chain || !this.data.quoteUrl)
                            return;
                        this.loading = true;
                        this.error = null;
                        try {
                            const response = await fetch(this.data.quoteUrl, {
                                method: 'POST',
                                headers: { 'Content-Type': 'application/x-www-form-urlencoded' },
                                body: new URLSearchParams({ chain: this.chain })
                            });
                            const body = await response.json().catch(() => ({}));
                            if (response.ok && body.quote) {
  ");
                // localBasis is read when the answer arrives, not when the request was sent, so a
                // poll that landed during the request does not discard the new quote at once.
                // Every failure clears localQuote, and the built-in message is used only when the
                // body has no error. The finally block resets loading on every path.
                WriteLiteral("                              this.localBasis = this.modelQuoteId;\n                                this.localQuote = body.quote;\n                            } else {\n                                this.localQuote = null;\n                                this.error = body.error || 'This network cannot take the payment right now. Try another.';\n                            }\n                        } catch (e) {\n                            this.localQuote = null;\n                            this.error = 'Could not reach the store to get a quote. Check your connection and try again.';\n                        } finally {\n                            this.loading = false;\n                        }\n                    }\n                }\n            });\n        })();\n    ");
            }
            );
            // The helper is attached after the body delegate is defined. Its output, or the body
            // itself when it leaves content unmodified, is written like the other elements.
            __BTCPayServer_Abstractions_TagHelpers_CSPInlineScriptTagHelper = CreateTagHelper<global::BTCPayServer.Abstractions.TagHelpers.CSPInlineScriptTagHelper>();
            __tagHelperExecutionContext.Add(__BTCPayServer_Abstractions_TagHelpers_CSPInlineScriptTagHelper);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\n");
#nullable restore
#line (278,2)-(279,1) "C:/Users/User/Desktop/btcpayserver-fundme-plugin/BTCPayServer.Plugins.Flint/Views/Shared/Spark/StablecoinCheckout.cshtml"
}

#line default
#line hidden
#nullable disable
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked RazorInject are filled in before ExecuteAsync runs. Here Safe supplies
        /// the Json writer used in the script, and Url resolves the icon paths.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInject]
        public global::BTCPayServer.Abstractions.Services.Safe Safe { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInject]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInject]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInject]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInject]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInject]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<CheckoutModel> Html { get; private set; } = default!;
        #nullable disable

        /// <summary>
        /// Handles the vc:icon element by invoking the Icon view component and emitting its HTML in
        /// place of the tag.
        /// </summary>
        [Microsoft.AspNetCore.Razor.TagHelpers.HtmlTargetElement("vc:icon")]
        public class __Generated__IconViewComponentTagHelper : Microsoft.AspNetCore.Razor.TagHelpers.TagHelper
        {
            #nullable restore
            /// <summary>
            /// Supplied by the framework rather than from markup; HtmlAttributeNotBound keeps an
            /// attribute of the same name from binding to it.
            /// </summary>
            [Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeNotBound]
            [Microsoft.AspNetCore.Mvc.ViewFeatures.ViewContext]
            public Microsoft.AspNetCore.Mvc.Rendering.ViewContext ViewContext { get; set; }
            public System.String symbol { get; set; }
            public System.String cssClass { get; set; }
            #nullable disable
            private readonly global::Microsoft.AspNetCore.Mvc.IViewComponentHelper __helper;
            public __Generated__IconViewComponentTagHelper(
                global::Microsoft.AspNetCore.Mvc.IViewComponentHelper helper)
            {
                this.__helper = helper;
            }
            /// <summary>
            /// Contextualises the helper with this view first; the as-cast skips that step if the
            /// helper does not implement IViewContextAware. Setting TagName to null drops the
            /// vc:icon element itself, leaving only the component's HTML.
            /// </summary>
            public override async System.Threading.Tasks.Task ProcessAsync(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext __context, Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput __output)
            {
                (__helper as Microsoft.AspNetCore.Mvc.ViewFeatures.IViewContextAware)?.Contextualize(ViewContext);
                var __helperContent = (await __helper.InvokeAsync("Icon", ProcessInvokeAsyncArgs(__context)));
                __output.TagName = null;
                __output.Content.SetHtmlContent(__helperContent);
            }

            /// <summary>
            /// Only attributes present on the element are passed, so the component's own defaults
            /// apply to the rest. The markup name css-class maps to the argument cssClass. On this
            /// page only symbol is set, giving one entry: 'symbol' = 'actions-copy'.
            /// </summary>
            private System.Collections.Generic.Dictionary<string, object> ProcessInvokeAsyncArgs(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext __context)
            {
                var __dictionary = new System.Collections.Generic.Dictionary<string, object>();
                if (__context.AllAttributes.ContainsName("symbol"))
                {
                    __dictionary["symbol"] = symbol;
                }
                if (__context.AllAttributes.ContainsName("css-class"))
                {
                    __dictionary["cssClass"] = cssClass;
                }
                return __dictionary;
            }
        }
        /// <summary>
        /// Handles the vc:truncate-center element the same way, invoking the TruncateCenter view
        /// component with the attributes present on the element.
        /// </summary>
        [Microsoft.AspNetCore.Razor.TagHelpers.HtmlTargetElement("vc:truncate-center")]
        public class __Generated__TruncateCenterViewComponentTagHelper : Microsoft.AspNetCore.Razor.TagHelpers.TagHelper
        {
            #nullable restore
            [Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeNotBound]
            [Microsoft.AspNetCore.Mvc.ViewFeatures.ViewContext]
            public Microsoft.AspNetCore.Mvc.Rendering.ViewContext ViewContext { get; set; }
            public System.String text { get; set; }
            public System.String link { get; set; }
            public System.String classes { get; set; }
            public System.Int32 padding { get; set; }
            public System.Boolean copy { get; set; }
            public System.Boolean elastic { get; set; }
            public System.Boolean isVue { get; set; }
            public System.String id { get; set; }
            #nullable disable
            private readonly global::Microsoft.AspNetCore.Mvc.IViewComponentHelper __helper;
            public __Generated__TruncateCenterViewComponentTagHelper(
                global::Microsoft.AspNetCore.Mvc.IViewComponentHelper helper)
            {
                this.__helper = helper;
            }
            /// <summary>
            /// Works like the icon helper: contextualise, invoke with the collected arguments, then
            /// replace the element with the result.
            /// </summary>
            public override async System.Threading.Tasks.Task ProcessAsync(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext __context, Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput __output)
            {
                (__helper as Microsoft.AspNetCore.Mvc.ViewFeatures.IViewContextAware)?.Contextualize(ViewContext);
                var __helperContent = (await __helper.InvokeAsync("TruncateCenter", ProcessInvokeAsyncArgs(__context)));
                __output.TagName = null;
                __output.Content.SetHtmlContent(__helperContent);
            }

            /// <summary>
            /// Here text, classes, padding, elastic and is-vue are present, giving five entries,
            /// with is-vue sent under the key isVue. link, copy and id are left out, so their
            /// property defaults (null, false, null) are never sent.
            /// </summary>
            private System.Collections.Generic.Dictionary<string, object> ProcessInvokeAsyncArgs(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext __context)
            {
                var __dictionary = new System.Collections.Generic.Dictionary<string, object>();
                if (__context.AllAttributes.ContainsName("text"))
                {
                    __dictionary["text"] = text;
                }
                if (__context.AllAttributes.ContainsName("link"))
                {
                    __dictionary["link"] = link;
                }
                if (__context.AllAttributes.ContainsName("classes"))
                {
                    __dictionary["classes"] = classes;
                }
                if (__context.AllAttributes.ContainsName("padding"))
                {
                    __dictionary["padding"] = padding;
                }
                if (__context.AllAttributes.ContainsName("copy"))
                {
                    __dictionary["copy"] = copy;
                }
                if (__context.AllAttributes.ContainsName("elastic"))
                {
                    __dictionary["elastic"] = elastic;
                }
                if (__context.AllAttributes.ContainsName("is-vue"))
                {
                    __dictionary["isVue"] = isVue;
                }
                if (__context.AllAttributes.ContainsName("id"))
                {
                    __dictionary["id"] = id;
                }
                return __dictionary;
            }
        }
    }
}
#pragma warning restore 1591
