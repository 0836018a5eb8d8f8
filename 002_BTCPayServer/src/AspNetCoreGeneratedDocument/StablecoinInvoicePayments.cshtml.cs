/*
 * Renders a table of an invoice's stablecoin payments and writes nothing when there are none.
 * ExecuteAsync first narrows the model's payments to those whose method id StablecoinPayments
 * recognises and whose registered handler is a StablecoinPaymentMethodHandler. It parses each
 * payment's details and keeps only rows that name a chain. It then writes one table row per kept
 * payment: the network, the payer's transaction hash shortened by the TruncateCenter view
 * component, what the payment was received as, and the paid value. The tag-helper fields are
 * reused by every row's component call, so each Begin on the scope manager must be matched by an
 * End before the next row.
 */
#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    using System;
    using System.Linq;
    using System.Numerics;
    using System.Text.Encodings.Web;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Routing;
    using Microsoft.AspNetCore.Mvc.ViewComponents;
#nullable restore
#line 1 "/Users/builder/Documents/repositories/btcpayserver-plugin-flint/BTCPayServer.Plugins.Flint/Views/Shared/Spark/StablecoinInvoicePayments.cshtml"
using System.Globalization;

#line default
#line hidden
#nullable disable
    using BTCPayServer;

#line default
#line hidden
#nullable disable
    using BTCPayServer.Abstractions.Contracts;

#line default
#line hidden
#nullable disable
    using BTCPayServer.Client;

#line default
#line hidden
#nullable disable
    using BTCPayServer.Client.Models;

#line default
#line hidden
#nullable disable
    using BTCPayServer.Models.LightningNodeViewModels;

#line default
#line hidden
#nullable disable
    using BTCPayServer.Lightning;

#line default
#line hidden
#nullable disable
    using BTCPayServer.Rating;

#line default
#line hidden
#nullable disable
    using BTCPayServer.Services;

#line default
#line hidden
#nullable disable
    using BTCPayServer.Services.Apps;

#line default
#line hidden
#nullable disable
    using BTCPayServer.TagHelpers;

#line default
#line hidden
#nullable disable
    using BTCPayServer.Services.Invoices;

#line default
#line hidden
#nullable disable
    using BTCPayServer.Payments;

#line default
#line hidden
#nullable disable
    using BTCPayServer.Models.InvoicingModels;

#line default
#line hidden
#nullable disable
    using BTCPayServer.Models;

#line default
#line hidden
#nullable disable
    using BTCPayServer.Abstractions.TagHelpers;

#line default
#line hidden
#nullable disable
    using BTCPayServer.Views;

#line default
#line hidden
#nullable disable
    using BTCPayServer.Abstractions.Extensions;

#line default
#line hidden
#nullable disable
    using BTCPayServer.Abstractions.Services;

#line default
#line hidden
#nullable disable
    using BTCPayServer.Plugins.Flint.Payments;

#line default
#line hidden
#nullable disable
    using BTCPayServer.Plugins.Flint.Services;

#line default
#line hidden
#nullable disable
    using Microsoft.Extensions.Logging;

#line default
#line hidden
#nullable disable
    using Microsoft.Extensions.Options;

#line default
#line hidden
#nullable disable
    using System.Net.Http;

#line default
#line hidden
#nullable disable

#line default
#line hidden
#nullable disable
    using System.Runtime.CompilerServices;

#line default
#line hidden
#nullable disable
#nullable restore
#line 1 "/Users/builder/Documents/repositories/btcpayserver-plugin-flint/dev/ViewsTemp/BTCPayServer.Plugins.Flint/Views/Shared/Spark/StablecoinInvoicePayments.cshtml"
using Microsoft.AspNetCore.Razor.TagHelpers;

#line default
#line hidden
#nullable disable
    // Razor page bound to an InvoiceDetailsModel. Its only output is the stablecoin payments
    // section built in ExecuteAsync from the model and the injected services below.
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Shared/Spark/StablecoinInvoicePayments.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    #nullable restore
    internal sealed class Views_Shared_Spark_StablecoinInvoicePayments : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<BTCPayServer.Models.InvoicingModels.InvoiceDetailsModel>
    #nullable disable
    {
        #pragma warning disable 1998
        /// <summary>
        /// Builds the row list before writing any markup, so an invoice with no usable stablecoin
        /// payment produces no section and no empty table.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            #nullable restore
#line 3 "/Users/builder/Documents/repositories/btcpayserver-plugin-flint/BTCPayServer.Plugins.Flint/Views/Shared/Spark/StablecoinInvoicePayments.cshtml"
  
    // A null Model or a null Payments list becomes an empty list, which gives zero rows. Each row
    // is an anonymous object carrying the payment, its parsed details and the handler's asset, so
    // later code reads the asset without looking up the handler again.
    var stablecoinRows = (Model?.Payments ?? new List<PaymentEntity>())
        .Select(payment =>
        {
            // Both checks must pass. The method id must be known to StablecoinPayments, and the
            // handler registered for it must be a StablecoinPaymentMethodHandler. The cast handler
            // is what later parses the details and supplies the asset.
            if (StablecoinPayments.For(payment.PaymentMethodId) == null ||
                Handlers.TryGet(payment.PaymentMethodId) is not StablecoinPaymentMethodHandler handler)
                return null;
            // Details that fail to parse throw here. Catching the exception drops only that
            // payment rather than failing the whole invoice page.
            try
            {
                // The "as" cast yields null when the parsed object is some other details type. The
                // null-conditional on Chain in the next line then drops that row.
                var details = handler.ParsePaymentDetails(payment.Details) as StablecoinPaymentDetails;
                // Rows whose details are null, or whose Chain is null or empty, are dropped. Every
                // row that survives therefore has a non-null Details with a non-empty Chain, which
                // the loop below relies on.
                return string.IsNullOrEmpty(details?.Chain) ? null : new { Payment = payment, Details = details, Asset = handler.Asset };
            }
            catch (Exception)
            {
                // The exception is discarded without being logged, so such payments simply do not
                // appear in the table.
                return null;
            }
        })
        .Where(row => row is not null)
        .ToList();
    // The heading, the table and the closing tags are all inside this check. With zero rows the
    // view writes no markup at all.
    if (stablecoinRows.Count > 0)
    {

#line default
#line hidden
#nullable disable
            // Opens the section and writes the header, whose four columns match the four cells
            // written per row below: network, payer's transaction, received as, and paid.
            WriteLiteral(@"    <section id=""FlintStablecoinPayments"">
        <h5>USDC and USDT payments</h5>
        <div class=""invoice-payments table-responsive mt-0"">
            <table class=""table table-hover mb-0"">
                <thead>
                    <tr>
                        <th class=""w-150px"">Network</th>
                        <th>Payer's transaction</th>
                        <th class=""w-150px"">Received as</th>
                        <th class=""w-150px text-end"">Paid</th>
                    </tr>
                </thead>
                <tbody>
");
#nullable restore
#line 42 "/Users/builder/Documents/repositories/btcpayserver-plugin-flint/BTCPayServer.Plugins.Flint/Views/Shared/Spark/StablecoinInvoicePayments.cshtml"
                     // Rows keep the order of Model.Payments, because the Select and Where above
                     // do not reorder.
                     foreach (var row in stablecoinRows)
                    {
                        // This is the fallback text. If DeliveredAmount does not parse as an
                        // integer, or is null, the cell shows only the destination asset name with
                        // no amount.
                        var received = row.Details.DestinationAsset;
                        // DeliveredAmount is treated as a whole number of base units held in a
                        // string. BigInteger avoids overflow for large values, and
                        // InvariantCulture keeps parsing independent of the server locale.
                        if (BigInteger.TryParse(row.Details.DeliveredAmount, NumberStyles.Integer, CultureInfo.InvariantCulture, out var deliveredAmount))
                        {
                            // The comparison ignores case, so "btc" also counts as bitcoin. For
                            // bitcoin the amount is shown as grouped sats; for example, "1500000"
                            // becomes "1,500,000 sats". Any other destination asset is scaled by
                            // the handler's Divisibility through StablecoinAmounts.Format and
                            // suffixed with the asset name.
                            received = string.Equals(row.Details.DestinationAsset, "BTC", StringComparison.OrdinalIgnoreCase) 
                                ? deliveredAmount.ToString("N0", CultureInfo.InvariantCulture) + " sats"
                                : StablecoinAmounts.Format(deliveredAmount, StablecoinPaymentMethodHandler.Divisibility) + " " + row.Details.DestinationAsset;
                        }

#line default
#line hidden
#nullable disable
            // Starts the row and the network cell.
            WriteLiteral("                        <tr>\n                            <td>");
#nullable restore
#line 52 "/Users/builder/Documents/repositories/btcpayserver-plugin-flint/BTCPayServer.Plugins.Flint/Views/Shared/Spark/StablecoinInvoicePayments.cshtml"
                           // Chain is non-empty here thanks to the filter above. ChainName turns
                           // it into the text shown in the network column.
                           Write(StablecoinPayments.ChainName(row.Details.Chain));

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\n                            <td>\n");
#nullable restore
#line 54 "/Users/builder/Documents/repositories/btcpayserver-plugin-flint/BTCPayServer.Plugins.Flint/Views/Shared/Spark/StablecoinInvoicePayments.cshtml"
                                 // A missing or empty external hash shows "Not reported" instead
                                 // of calling the view component.
                                 if (!string.IsNullOrEmpty(row.Details.ExternalTxHash))
                                {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                    ");
            // Begins a tag-helper scope for the self-closing vc:truncate-center element. The empty
            // async body means the element has no child content.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("vc:truncate-center", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.SelfClosing, "6c7e42ea9d86ca75d8cc27885cab55645f3dd10429596b3f9426882811bdc6e69201", async() => {
            }
            );
            // A fresh tag-helper instance is created for each row, so attribute values from a
            // previous row cannot leak into this one.
            __TruncateCenterViewComponentTagHelper = CreateTagHelper<__Generated__TruncateCenterViewComponentTagHelper>();
            __tagHelperExecutionContext.Add(__TruncateCenterViewComponentTagHelper);
            // The text attribute is captured by writing into a temporary buffer.
            // EndWriteTagHelperAttribute then returns what was written as a string.
            BeginWriteTagHelperAttribute();
#nullable restore
#line 56 "/Users/builder/Documents/repositories/btcpayserver-plugin-flint/BTCPayServer.Plugins.Flint/Views/Shared/Spark/StablecoinInvoicePayments.cshtml"
// The transaction hash is the text the component shortens.
WriteLiteral(row.Details.ExternalTxHash);

#line default
#line hidden
#nullable disable
            // The buffered text is assigned to the helper's property and also registered on the
            // context by name. The registration is what lets ProcessInvokeAsyncArgs see that
            // "text" was supplied.
            __tagHelperStringValueBuffer = EndWriteTagHelperAttribute();
            __TruncateCenterViewComponentTagHelper.text = __tagHelperStringValueBuffer;
            __tagHelperExecutionContext.AddTagHelperAttribute("text", __TruncateCenterViewComponentTagHelper.text, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            BeginWriteTagHelperAttribute();
            #nullable restore
#line 56 "/Users/builder/Documents/repositories/btcpayserver-plugin-flint/BTCPayServer.Plugins.Flint/Views/Shared/Spark/StablecoinInvoicePayments.cshtml"
                                                                   // Fixed CSS class passed to the component for every
                                                                   // hash.
                                                                   WriteLiteral("truncate-center-id");

#line default
#line hidden
#nullable disable
            __tagHelperStringValueBuffer = EndWriteTagHelperAttribute();
            // As with text, registering "classes" on the context is what forwards it to the view
            // component.
            __TruncateCenterViewComponentTagHelper.classes = __tagHelperStringValueBuffer;
            __tagHelperExecutionContext.AddTagHelperAttribute("classes", __TruncateCenterViewComponentTagHelper.classes, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            // Runs the helper's ProcessAsync, which invokes the TruncateCenter view component.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // When the helper did not set content itself, the element's own (empty) content is
            // rendered as output.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            // Writes the component's HTML into the cell. The scope is then ended so the next row
            // starts from a clean execution context.
            Write(__tagHelperExecutionContext.Output);
            // Ending the scope here pairs with the Begin above; skipping it would leave the next
            // row nested inside this one's context.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\n");
#nullable restore
#line 57 "/Users/builder/Documents/repositories/btcpayserver-plugin-flint/BTCPayServer.Plugins.Flint/Views/Shared/Spark/StablecoinInvoicePayments.cshtml"
                                }
                                else
                                {

#line default
#line hidden
#nullable disable
            // Shown when the payer's transaction hash was not recorded.
            WriteLiteral("                                    <span class=\"text-secondary\">Not reported</span>\n");
#nullable restore
#line 60 "/Users/builder/Documents/repositories/btcpayserver-plugin-flint/BTCPayServer.Plugins.Flint/Views/Shared/Spark/StablecoinInvoicePayments.cshtml"
                                }

#line default
#line hidden
#nullable disable
            WriteLiteral("                            </td>\n                            <td>");
#nullable restore
#line 62 "/Users/builder/Documents/repositories/btcpayserver-plugin-flint/BTCPayServer.Plugins.Flint/Views/Shared/Spark/StablecoinInvoicePayments.cshtml"
                           // Either the formatted delivered amount or, when parsing failed, just
                           // the destination asset name.
                           Write(received);

#line default
#line hidden
#nullable disable
            WriteLiteral(@"</td>
                            <td class=""payment-value text-end text-nowrap"">
                                <span data-sensitive class=""text-success"">");
#nullable restore
#line 64 "/Users/builder/Documents/repositories/btcpayserver-plugin-flint/BTCPayServer.Plugins.Flint/Views/Shared/Spark/StablecoinInvoicePayments.cshtml"
                                                                     // The paid column formats the payment's value in the
                                                                     // handler's asset symbol as a currency code, using
                                                                     // the same Divisibility constant as the received
                                                                     // column. The data-sensitive attribute marks the
                                                                     // span.
                                                                     Write(DisplayFormatter.Currency(row.Payment.Value, row.Asset.Symbol, DisplayFormatter.CurrencyFormat.Code, StablecoinPaymentMethodHandler.Divisibility));

#line default
#line hidden
#nullable disable
            WriteLiteral("</span>\n                            </td>\n                        </tr>\n");
#nullable restore
#line 67 "/Users/builder/Documents/repositories/btcpayserver-plugin-flint/BTCPayServer.Plugins.Flint/Views/Shared/Spark/StablecoinInvoicePayments.cshtml"
                    }

#line default
#line hidden
#nullable disable
            // Closes the table body, table, wrapper div and section opened before the loop.
            WriteLiteral("                </tbody>\n            </table>\n        </div>\n    </section>\n");
#nullable restore
#line 72 "/Users/builder/Documents/repositories/btcpayserver-plugin-flint/BTCPayServer.Plugins.Flint/Views/Shared/Spark/StablecoinInvoicePayments.cshtml"
     
    }

#line default
#line hidden
#nullable disable
        }
        #pragma warning restore 1998
        /// <summary>
        /// Injected when the page is activated. Its TryGet lookup is what selects the stablecoin
        /// handler for each payment.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public PaymentMethodHandlerDictionary Handlers { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public DisplayFormatter DisplayFormatter { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public BTCPayServer.Abstractions.Services.Safe Safe { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<BTCPayServer.Models.InvoicingModels.InvoiceDetailsModel> Html { get; private set; }
        /// <summary>
        /// Runs each tag helper's ProcessAsync for the current execution context.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        /// <summary>
        /// Backing field for the lazily created scope manager below. It stays null until the first
        /// hash cell is rendered.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                // Created on first use with this page's writing-scope callbacks, so a page that
                // renders no hash never allocates it.
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        /// <summary>
        /// Holds the execution context between Begin and End. It is overwritten for every hash
        /// cell.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        /// <summary>
        /// Holds the current row's helper instance while its attributes are being set.
        /// </summary>
        private __Generated__TruncateCenterViewComponentTagHelper __TruncateCenterViewComponentTagHelper;
        /// <summary>
        /// Carries each captured attribute string from EndWriteTagHelperAttribute to the helper
        /// property.
        /// </summary>
        private string __tagHelperStringValueBuffer;
        /// <summary>
        /// Maps vc:truncate-center elements onto a call to the TruncateCenter view component. Each
        /// settable property corresponds to one of the component's parameters.
        /// </summary>
        [global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlTargetElement("vc:truncate-center")]
        public class __Generated__TruncateCenterViewComponentTagHelper : global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelper
        {
            /// <summary>
            /// View component helper received through the constructor. It must be contextualized
            /// with the current ViewContext before each invocation.
            /// </summary>
            private readonly global::Microsoft.AspNetCore.Mvc.IViewComponentHelper __helper;
            public __Generated__TruncateCenterViewComponentTagHelper(global::Microsoft.AspNetCore.Mvc.IViewComponentHelper helper)
            {
                __helper = helper;
            }
            [global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeNotBoundAttribute]
            [global::Microsoft.AspNetCore.Mvc.ViewFeatures.ViewContextAttribute]
            public ViewContext ViewContext { get; set; }
            /// <summary>
            /// Only attributes actually present on the element are forwarded; a property that is
            /// left unset is not sent, even if it holds its default value.
            /// </summary>
            public string text { get; set; }
            public string link { get; set; }
            public string classes { get; set; }
            public int padding { get; set; }
            public bool copy { get; set; }
            public bool elastic { get; set; }
            public bool isVue { get; set; }
            public string id { get; set; }
            /// <summary>
            /// Binds the helper to the page's ViewContext before invoking. Without that binding the
            /// component would have no request or view data.
            /// </summary>
            public async override global::System.Threading.Tasks.Task ProcessAsync(global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext __context, global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput __output)
            {
                (__helper as global::Microsoft.AspNetCore.Mvc.ViewFeatures.IViewContextAware)?.Contextualize(ViewContext);
                // Arguments are passed by name as a dictionary, so only the parameters built by
                // ProcessInvokeAsyncArgs are supplied.
                var __helperContent = (await __helper.InvokeAsync("TruncateCenter", ProcessInvokeAsyncArgs(__context)));
                // Clearing TagName drops the vc:truncate-center wrapper, leaving only the
                // component's HTML in the output.
                __output.TagName = null;
                __output.Content.SetHtmlContent(__helperContent);
            }
            /// <summary>
            /// Builds the argument dictionary from the attributes written on the element. In this
            /// view only "text" and "classes" are present, so the dictionary has exactly those two
            /// entries.
            /// </summary>
            private System.Collections.Generic.Dictionary<string, object> ProcessInvokeAsyncArgs(global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext __context)
            {
                var __args = new System.Collections.Generic.Dictionary<string, object>();
                // Presence is checked by attribute name in the markup, not by whether the property
                // value is non-null.
                if (__context.AllAttributes.ContainsName("text"))
                {
                    __args["text"] = text;
                }
                if (__context.AllAttributes.ContainsName("link"))
                {
                    __args["link"] = link;
                }
                if (__context.AllAttributes.ContainsName("classes"))
                {
                    __args["classes"] = classes;
                }
                if (__context.AllAttributes.ContainsName("padding"))
                {
                    __args["padding"] = padding;
                }
                if (__context.AllAttributes.ContainsName("copy"))
                {
                    __args["copy"] = copy;
                }
                if (__context.AllAttributes.ContainsName("elastic"))
                {
                    __args["elastic"] = elastic;
                }
                // The markup name is kebab-case "is-vue", while the argument key is "isVue" to
                // match the component parameter.
                if (__context.AllAttributes.ContainsName("is-vue"))
                {
                    __args["isVue"] = isVue;
                }
                if (__context.AllAttributes.ContainsName("id"))
                {
                    __args["id"] = id;
                }
                // Returns only the supplied attributes. The component's own parameter handling
                // decides what the omitted ones become.
                return __args;
            }
        }
    }
}
#pragma warning restore 1591
