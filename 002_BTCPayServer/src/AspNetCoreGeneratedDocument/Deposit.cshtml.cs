/*
 * Renders a store's Spark deposit page as HTML, reading everything from the model's Deposits view.
 * ExecuteAsync first stores layout and breadcrumb data in ViewData, then writes the page top to
 * bottom. The page has a header and a status-message partial, and a list of stuck deposits, each
 * with a claim form. After that come a fee-limit warning, the deposit address or an error, the
 * deposits still confirming, and the claim fee policy. Each tag helper element goes through the
 * same steps on a shared scope manager and runner: Begin, create and add helpers, set attributes,
 * run, write output, End. Two nested helper classes turn vc: elements into view component calls
 * and forward only the attributes the element carries.
 */
#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using BTCPayServer.Abstractions.Contracts;
    using BTCPayServer.Abstractions.Extensions;
    using BTCPayServer.Abstractions.Models;
    using BTCPayServer.Abstractions.Services;
    using BTCPayServer.Client.Models;
    using BTCPayServer.Components.Amount;
    using BTCPayServer.Components.Breadcrumb;
    using BTCPayServer.Components.CopyField;
    using BTCPayServer.Components.FormFloatingInput;
    using BTCPayServer.Components.FormSelect;
    using BTCPayServer.Components.HtmlSanitizer;
    using BTCPayServer.Components.MessageModal;
    using BTCPayServer.Components.RequestReviewButton;
    using BTCPayServer.Components.StatusBadge;
    using BTCPayServer.Components.StickySaveButton;
    using BTCPayServer.Components.SwitchSlider;
    using BTCPayServer.Components.ThemedImage;
    using BTCPayServer.Components.TruncateCenter;
    using BTCPayServer.Components.ViewUrl;
    using BTCPayServer.Components.WalletNav;
    using BTCPayServer.Components.WalletsNav;
    using BTCPayServer.HostedServices;
    using BTCPayServer.Models;
    using BTCPayServer.Views;
    using BTCPayServer.Views.Stores;
    using BTCPayServer.Views.Wallets;
    using BTCPayServer.Plugins.Flint.Models;
    
    #line default
    #line hidden
    #nullable restore
    /// <summary>
    /// Ties this class to the view path /Views/Spark/Deposit.cshtml, which is how the view engine
    /// finds it when a controller returns that view.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Spark/Deposit.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Spark_Deposit : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<BTCPayServer.Plugins.Flint.Models.SparkDepositViewModel>
    {
        /// <summary>
        /// Holds the title-header helper for the single header element; CreateTagHelper assigns a
        /// new instance just before it is used.
        /// </summary>
        private global::AspNetCoreGeneratedDocument.Views_Spark_Deposit.__Generated__TitleHeaderViewComponentTagHelper __TitleHeaderViewComponentTagHelper;
        /// <summary>
        /// Shared by every truncate-center element on the page; each stuck or maturing row assigns
        /// a new instance via CreateTagHelper before setting its attributes, so no values carry
        /// over between rows.
        /// </summary>
        private global::AspNetCoreGeneratedDocument.Views_Spark_Deposit.__Generated__TruncateCenterViewComponentTagHelper __TruncateCenterViewComponentTagHelper;
        /// <summary>
        /// The context of the element being rendered right now. Begin replaces it and End restores
        /// the enclosing one, so every Begin must be matched by an End before the next sibling
        /// element starts.
        /// </summary>
        private TagHelperExecutionContext __tagHelperExecutionContext;
        /// <summary>
        /// Scratch buffer for one attribute value captured between BeginWriteTagHelperAttribute and
        /// EndWriteTagHelperAttribute; the next capture overwrites it.
        /// </summary>
        private string __tagHelperStringValueBuffer;
        /// <summary>
        /// Backing field for the lazily built scope manager below; null until the first element is
        /// rendered.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Scope manager that keeps the stack of element contexts and redirects output into each
        /// element's writing scope.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                // Built on first use because its constructor takes delegates to this page's
                // instance methods, which a field initializer cannot reference.
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        /// <summary>
        /// One field per helper type, reassigned for each element that uses it; the form and
        /// permission helpers get a new instance on every stuck row.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.PartialTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        private global::BTCPayServer.Abstractions.TagHelpers.PermissionTagHelper __BTCPayServer_Abstractions_TagHelpers_PermissionTagHelper;
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page in order. Static markup goes out through WriteLiteral, model
        /// values through Write, and each tag helper element through the Begin, run, Write, End
        /// sequence. A null Model, or null Deposits, Stuck or Maturing, would throw before or
        /// during output, because each is dereferenced without a check.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // Stores the layout model in ViewData before any output, so the surrounding layout can
            // read these two strings and the nav category when it renders around this body.
            BTCPayServer.Abstractions.Extensions.ViewsRazor.SetLayoutModel((global::Microsoft.AspNetCore.Mvc.ViewFeatures.ViewDataDictionary)ViewData, new BTCPayServer.Abstractions.Models.LayoutModel("SparkAdvanced", "Deposits").SetCategory("BTCPayServer.Plugins.Flint.Views.SparkNavPages"));
            // Two breadcrumbs, each pointing to an action on the Spark controller with the store
            // id as a route value; Model.StoreId is read here, ahead of any markup.
            BTCPayServer.ViewDataDictionaryExtensions.SetBreadcrumbs((global::Microsoft.AspNetCore.Mvc.ViewFeatures.ViewDataDictionary)ViewData, new BTCPayServer.Components.Breadcrumb.BreadcrumbItem[] {
                new BTCPayServer.Components.Breadcrumb.BreadcrumbItem((object)"Flint", null, "Status", "Spark", (object)new { storeId = Model.StoreId }), 
                new BTCPayServer.Components.Breadcrumb.BreadcrumbItem((object)"Advanced", null, "Advanced", "Spark", (object)new { storeId = Model.StoreId })
            });
            // Local aliases for the deposit view; Stuck and Maturing have their Count read
            // unconditionally below, so both must be non-null lists.
            var view = Model.Deposits;
            var stuck = view.Stuck;
            var maturing = view.Maturing;

            WriteLiteral("\n<div class=\"sticky-header\">\n    ");
            // Opens a self-closing title-header element with an empty body. It sets no title
            // attribute, so ProcessInvokeAsyncArgs hands the component an empty argument
            // dictionary.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("vc:title-header", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.SelfClosing, "cc447771966b5c0707f43a159e3b21b7e22fdab3c187def4ad3a3877ed9bea3b7162", async() => {
            }
            );
            __TitleHeaderViewComponentTagHelper = CreateTagHelper<__Generated__TitleHeaderViewComponentTagHelper>();
            __tagHelperExecutionContext.Add(__TitleHeaderViewComponentTagHelper);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // When no helper wrote content, the element's own child content is rendered into the
            // output; for these self-closing elements that content is empty.
            if (!__tagHelperExecutionContext.Output.IsContentModified) {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            // Pops this element's scope and restores the enclosing context, which the next Begin
            // then replaces.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\n</div>\n\n");
            // A partial element whose name comes from __tagHelperAttribute_0, so it renders the
            // _StatusMessage partial at this point in the page.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("partial", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.SelfClosing, "cc447771966b5c0707f43a159e3b21b7e22fdab3c187def4ad3a3877ed9bea3b8108", async() => {
            }
            );
            __Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.PartialTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper);
            // The name is set on the helper property and also registered on the context, so the
            // element's attribute list matches what the helper was given.
            __Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper.Name = (string)__tagHelperAttribute_0.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_0);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified) {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\n\n<div class=\"row\">\n    <div class=\"col-xl-8 col-xxl-constrain\">\n\n");

            // The danger alert and the stuck table are written only when at least one stuck
            // deposit exists; an empty list adds nothing here.
            if (stuck.Count > 0)
            {

                WriteLiteral("            <div class=\"alert alert-danger\" role=\"alert\">\n                <strong>\n                    ");
                Write(stuck.Count);
                WriteLiteral(" on-chain ");
                // Picks singular or plural wording: a count of 1 gives "1 on-chain deposit has not
                // been credited", and 3 gives "3 on-chain deposits have not been credited".
                Write(stuck.Count == 1 ? "deposit has" : "deposits have");
                WriteLiteral(" not been\n                    credited.\n                </strong>\n                Spark tried and the fee it needed was above the limit this store allows. It will\n                <strong>not</strong> try again at a lower price — these sit here until they are claimed by\n                hand.\n            </div>\n");

                WriteLiteral("            <table class=\"table\">\n                <thead>\n                    <tr>\n                        <th>Deposit</th>\n                        <th class=\"text-end\">Amount</th>\n                        <th class=\"text-end\">Claim needs</th>\n                        <th></th>\n                    </tr>\n                </thead>\n                <tbody>\n");

                // One table row per stuck deposit, holding the shortened transaction id with its
                // output index, the amount, the fee the claim needs, and a claim form.
                foreach (BTCPayServer.Plugins.Flint.Sdk.SparkDepositInfo deposit in stuck)
                {

                    WriteLiteral("                        <tr>\n                            <td>\n                                ");
                    // Shows the transaction id through the TruncateCenter view component, passing
                    // only text and classes.
                    __tagHelperExecutionContext = __tagHelperScopeManager.Begin("vc:truncate-center", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.SelfClosing, "cc447771966b5c0707f43a159e3b21b7e22fdab3c187def4ad3a3877ed9bea3b11173", async() => {
                    }
                    );
                    __TruncateCenterViewComponentTagHelper = CreateTagHelper<__Generated__TruncateCenterViewComponentTagHelper>();
                    __tagHelperExecutionContext.Add(__TruncateCenterViewComponentTagHelper);
                    // Captures deposit.TxId as a string inside a temporary writing scope; the
                    // matching EndWriteTagHelperAttribute returns that string and closes the
                    // scope.
                    BeginWriteTagHelperAttribute();
#nullable restore
  WriteLiteral(deposit.TxId);

#line default
#line hidden
#nullable disable
                    __tagHelperStringValueBuffer = EndWriteTagHelperAttribute();
                    // The value is set on the helper property and also added as an attribute,
                    // because ProcessInvokeAsyncArgs forwards a property only when an attribute of
                    // that name is present.
                    __TruncateCenterViewComponentTagHelper.text = __tagHelperStringValueBuffer;
                    __tagHelperExecutionContext.AddTagHelperAttribute("text", __TruncateCenterViewComponentTagHelper.text, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
                    BeginWriteTagHelperAttribute();
                    WriteLiteral("truncate-center-id");
                    __tagHelperStringValueBuffer = EndWriteTagHelperAttribute();
                    __TruncateCenterViewComponentTagHelper.classes = __tagHelperStringValueBuffer;
                    __tagHelperExecutionContext.AddTagHelperAttribute("classes", __TruncateCenterViewComponentTagHelper.classes, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
                    await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
                    if (!__tagHelperExecutionContext.Output.IsContentModified) {
                        await __tagHelperExecutionContext.SetOutputContentAsync();
                    }
                    Write(__tagHelperExecutionContext.Output);
                    __tagHelperExecutionContext = __tagHelperScopeManager.End();
                    WriteLiteral("\n                                <div class=\"form-text\">output ");
                    Write(deposit.Vout);
                    WriteLiteral("</div>\n");

                    // Binds error only when ClaimError is non-null, so a deposit without an error
                    // gets no red message line.
                    if (deposit.ClaimError is { } error)
                    {

                        WriteLiteral("                                    <div class=\"form-text text-danger\">");
                        Write(error.Message);
                        WriteLiteral("</div>\n");

                    }

                    WriteLiteral("                            </td>\n                            <td class=\"text-end\">");
                    // "N0" adds group separators and drops decimals; under an en-US culture,
                    // 1234567 becomes "1,234,567 sats".
                    Write(deposit.AmountSats.ToString("N0"));
                    WriteLiteral(" sats</td>\n                            <td class=\"text-end\">\n");

                    // The null-conditional gives null when either ClaimError or its
                    // RequiredFeeSats is null, and both cases fall through to the "Unknown" label.
                    if (deposit.ClaimError?.RequiredFeeSats is { } requiredFee)
                    {

                        WriteLiteral("                                    <span>");
                        Write(requiredFee.ToString("N0"));
                        WriteLiteral(" sats</span>\n");

                        // ClaimError is known to be non-null here because the outer pattern
                        // matched. The fee rate line appears only when a rate is also present, so
                        // an amount can show with no rate under it.
                        if (deposit.ClaimError.RequiredFeeRateSatPerVbyte is { } requiredRate)
                        {

                            WriteLiteral("                                        <div class=\"form-text\">");
                            Write(requiredRate.ToString("N0"));
                            WriteLiteral(" sat/vB</div>\n");

                        }

                    }
                    else
                    {

                        WriteLiteral("                                    <span class=\"text-secondary\">Unknown</span>\n");

                    }

                    WriteLiteral("                            </td>\n                            <td class=\"text-end\">\n                                ");
                    // Opens a form element whose body lambda writes two hidden inputs, txId and
                    // vout, plus the submit button. The body runs when the output content is
                    // produced below.
                    __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "cc447771966b5c0707f43a159e3b21b7e22fdab3c187def4ad3a3877ed9bea3b16779", async() => {
                        WriteLiteral("\n                                    <input type=\"hidden\" name=\"txId\"");
                        // The value attribute is written through WriteAttributeValue, which
                        // HTML-encodes deposit.TxId before it goes into the page.
                        BeginWriteAttribute("value", " value=\"", 4180, "\"", 4201, 1);
#nullable restore
WriteAttributeValue("", 4188, deposit.TxId, 4188, 13, false);

#line default
#line hidden
#nullable disable
                        EndWriteAttribute();
                        WriteLiteral(" />\n                                    <input type=\"hidden\" name=\"vout\"");
                        BeginWriteAttribute("value", " value=\"", 4274, "\"", 4295, 1);
#nullable restore
// Vout is written the same way; with txId, it names the exact output the ClaimDeposit post acts
// on.
WriteAttributeValue("", 4282, deposit.Vout, 4282, 13, false);

#line default
#line hidden
#nullable disable
                        EndWriteAttribute();
                        WriteLiteral(" />\n");
                        WriteLiteral("                                    <button type=\"submit\" class=\"btn btn-primary btn-sm text-nowrap\">\n                                        Claim now\n                                    </button>\n                                ");
                    }
                    );
                    // Three helpers attach to this one form element: the form helper, the
                    // end-of-form helper and the permission helper. All three run together in the
                    // RunAsync call below.
                    __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
                    __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
                    __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
                    __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
                    __BTCPayServer_Abstractions_TagHelpers_PermissionTagHelper = CreateTagHelper<global::BTCPayServer.Abstractions.TagHelpers.PermissionTagHelper>();
                    __tagHelperExecutionContext.Add(__BTCPayServer_Abstractions_TagHelpers_PermissionTagHelper);
                    // Method and action come from the static attributes, giving a post to the
                    // ClaimDeposit action.
                    __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.Method = (string)__tagHelperAttribute_1.Value;
                    __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_1);
                    __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.Action = (string)__tagHelperAttribute_2.Value;
                    __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_2);
                    // The asp-route-storeId attribute writes into the RouteValues dictionary; if
                    // that dictionary were null, this throws InvalidOperationException instead of
                    // failing with a null reference.
                    if (__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.RouteValues == null)
                    {
                        throw new InvalidOperationException(InvalidTagHelperIndexerAssignment("asp-route-storeId", "Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper", "RouteValues"));
                    }
                    BeginWriteTagHelperAttribute();
#nullable restore
                                       // Captures the store id as the storeId route value, so the
                                       // form URL is built for this store's ClaimDeposit action.
                                       WriteLiteral(Model.StoreId);

#line default
#line hidden
#nullable disable
                    __tagHelperStringValueBuffer = EndWriteTagHelperAttribute();
                    __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.RouteValues["storeId"] = __tagHelperStringValueBuffer;
                    __tagHelperExecutionContext.AddTagHelperAttribute("asp-route-storeId", __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.RouteValues["storeId"], global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
                    BeginWriteTagHelperAttribute();
                    // Hands the permission string to PermissionTagHelper, which processes the same
                    // form element alongside the form helpers.
                    WriteLiteral("btcpay.store.canmodifystoresettings");
                    __tagHelperStringValueBuffer = EndWriteTagHelperAttribute();
                    __BTCPayServer_Abstractions_TagHelpers_PermissionTagHelper.Permission = __tagHelperStringValueBuffer;
                    __tagHelperExecutionContext.AddTagHelperAttribute("permission", __BTCPayServer_Abstractions_TagHelpers_PermissionTagHelper.Permission, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
                    await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
                    if (!__tagHelperExecutionContext.Output.IsContentModified) {
                        await __tagHelperExecutionContext.SetOutputContentAsync();
                    }
                    Write(__tagHelperExecutionContext.Output);
                    __tagHelperExecutionContext = __tagHelperScopeManager.End();
                    WriteLiteral("\n                            </td>\n                        </tr>\n");

                }

                // Closes the stuck table only after every row has been written.
                WriteLiteral("                </tbody>\n            </table>\n");

            }

            WriteLiteral("\n");

            // This warning depends only on ClaimPolicyLooksTooLow, so it can appear whether or not
            // any deposit is stuck.
            if (view.ClaimPolicyLooksTooLow)
            {

                WriteLiteral("            <div class=\"alert alert-warning\" role=\"alert\">\n                <strong>This store's claim fee limit looks too low for current fees.</strong>\n                A deposit arriving now may not be claimed automatically. Raise the headroom below, or expect to\n                claim by hand.\n            </div>\n");

            }

            WriteLiteral("\n        <h3 class=\"mb-3\">Deposit address</h3>\n\n");

            // A null address switches the section to an error alert in place of the address field.
            string? address = view.Address;

            if (address is not null)
            {

                WriteLiteral("            <p>\n                Send Bitcoin here to top this store's Spark wallet up. The address is permanent — save it once\n                and reuse it.\n            </p>\n            <div class=\"input-group mb-2\">\n                <input id=\"SparkDepositAddress\" type=\"text\" class=\"form-control font-monospace\"\n                       readonly=\"readonly\"");
                // The address goes into the read-only input with id SparkDepositAddress. The copy
                // button's data-clipboard-target points at that id, so both must change together.
                BeginWriteAttribute("value", " value=\"", 5993, "\"", 6009, 1);
#nullable restore
WriteAttributeValue("", 6001, address, 6001, 8, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" />\n                <button type=\"button\" class=\"btn btn-outline-secondary\" data-clipboard-target=\"#SparkDepositAddress\">\n                    Copy\n                </button>\n            </div>\n            <div class=\"form-text\">\n                Spark credits a deposit after <strong>three confirmations</strong>, and only then does it try to\n                claim it. Allow half an hour or more before the balance moves — the balance page will show\n                nothing at all in the meantime.\n            </div>\n");

            }
            else
            {

                WriteLiteral("            <div class=\"alert alert-warning\" role=\"alert\">\n                This store's deposit address could not be read.\n");

                // AddressError is optional; without it, the alert still says the address could not
                // be read and still warns against sending.
                if (view.AddressError is { } addressError)
                {

                    WriteLiteral("                    <span>");
                    Write(addressError);
                    WriteLiteral("</span>\n");

                }

                WriteLiteral("                <strong>Do not send anything on-chain until it can be.</strong>\n            </div>\n");

            }

            WriteLiteral("\n");

            // The maturing table appears only when the list is non-empty, and it shows just the
            // transaction id and the amount.
            if (maturing.Count > 0)
            {

                WriteLiteral("            <h3 class=\"mt-4 mb-3\">Waiting to confirm</h3>\n            <p class=\"form-text\">\n                These have arrived on-chain and are waiting for their third confirmation. Nothing needs doing.\n            </p>\n            <table class=\"table\">\n                <tbody>\n");

                foreach (BTCPayServer.Plugins.Flint.Sdk.SparkDepositInfo deposit in maturing)
                {

                    WriteLiteral("                        <tr>\n                            <td>");
                    // Same TruncateCenter call as in the stuck rows, with the transaction id as
                    // text.
                    __tagHelperExecutionContext = __tagHelperScopeManager.Begin("vc:truncate-center", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.SelfClosing, "cc447771966b5c0707f43a159e3b21b7e22fdab3c187def4ad3a3877ed9bea3b26629", async() => {
                    }
                    );
                    __TruncateCenterViewComponentTagHelper = CreateTagHelper<__Generated__TruncateCenterViewComponentTagHelper>();
                    __tagHelperExecutionContext.Add(__TruncateCenterViewComponentTagHelper);
                    BeginWriteTagHelperAttribute();
#nullable restore
  WriteLiteral(deposit.TxId);

#line default
#line hidden
#nullable disable
                    __tagHelperStringValueBuffer = EndWriteTagHelperAttribute();
                    __TruncateCenterViewComponentTagHelper.text = __tagHelperStringValueBuffer;
                    __tagHelperExecutionContext.AddTagHelperAttribute("text", __TruncateCenterViewComponentTagHelper.text, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
                    BeginWriteTagHelperAttribute();
                    WriteLiteral("truncate-center-id");
                    __tagHelperStringValueBuffer = EndWriteTagHelperAttribute();
                    __TruncateCenterViewComponentTagHelper.classes = __tagHelperStringValueBuffer;
                    __tagHelperExecutionContext.AddTagHelperAttribute("classes", __TruncateCenterViewComponentTagHelper.classes, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
                    await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
                    if (!__tagHelperExecutionContext.Output.IsContentModified) {
                        await __tagHelperExecutionContext.SetOutputContentAsync();
                    }
                    Write(__tagHelperExecutionContext.Output);
                    __tagHelperExecutionContext = __tagHelperScopeManager.End();
                    WriteLiteral("</td>\n                            <td class=\"text-end\">");
                    // Same "N0" amount format as the stuck table, so both tables show sats the
                    // same way.
                    Write(deposit.AmountSats.ToString("N0"));
                    WriteLiteral(" sats</td>\n                        </tr>\n");

                }

                WriteLiteral("                </tbody>\n            </table>\n");

            }

            // The fee policy table is always written, whatever the deposit lists hold.
            WriteLiteral("\n        <h3 class=\"mt-4 mb-3\">Claim fee policy</h3>\n        <table class=\"table\">\n            <tbody>\n                <tr>\n                    <th class=\"w-50\">Automatic claims are allowed</th>\n                    <td>\n                        the network-recommended fee rate plus\n                        <strong>");
            // The leeway is added on top of the network rate. A value of 5 is shown as "5 sat/vB".
            Write(view.Settings.EffectiveClaimFeeLeewaySatPerVbyte.ToString("N0"));
            WriteLiteral(" sat/vB</strong>\n                        <div class=\"form-text\">\n                            A rate that tracks the mempool, not a fixed number. Spark's own default is a fixed\n                            1 sat/vB, which is below the mainnet floor almost always — a deposit under that\n                            default simply never arrives, with nothing to show for it but a row on this page.\n                            A rate is also the <em>only</em> limit on an automatic claim: Spark claims in the\n                            background and offers no cap relative to the size of the deposit, so a small\n                            deposit maturing during a fee spike can lose a real share of itself. Prefer one\n                            large deposit to several small ones.\n                        </div>\n                    </td>\n                </tr>\n                <tr>\n                    <th>A claim made by hand may cost at most</th>\n                    <td>\n                        <strong>");
            // The manual claim cap in sats, shown in the same "N0" format.
            Write(view.Settings.EffectiveMaxManualClaimFeeSats.ToString("N0"));
            WriteLiteral(" sats</strong>\n                        <div class=\"form-text\">\n                            And never more than\n                            ");
            // Formats the percentage with "0.#", so 50 prints as "50" with no decimals, while a
            // value such as 12.5 would print as "12.5".
            Write(50d.ToString("0.#"));
            WriteLiteral("% of the deposit itself,\n                            whatever this limit says.\n                        </div>\n                    </td>\n                </tr>\n");

            // The current fee row appears only when RecommendedFees is non-null, and it shows
            // three rates from that one object.
            if (view.RecommendedFees is { } fees)
            {

                WriteLiteral("                    <tr>\n                        <th>Fees right now</th>\n                        <td id=\"SparkRecommendedFees\">\n                            ");
                Write(fees.FastestFeeSatPerVbyte.ToString("N0"));
                WriteLiteral(" sat/vB fastest,\n                            ");
                Write(fees.HalfHourFeeSatPerVbyte.ToString("N0"));
                WriteLiteral(" half hour,\n                            ");
                Write(fees.EconomyFeeSatPerVbyte.ToString("N0"));
                WriteLiteral(" economy\n                        </td>\n                    </tr>\n");

            }

            // Closes the fee table and the two layout divs opened before the stuck alert.
            WriteLiteral("            </tbody>\n        </table>\n    </div>\n</div>\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked RazorInject are filled from dependency injection when the page is
        /// activated, before ExecuteAsync runs.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::BTCPayServer.Abstractions.Services.Safe Safe { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; } = default!;
        /// <summary>
        /// Html is typed to SparkDepositViewModel, the same model type as the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<BTCPayServer.Plugins.Flint.Models.SparkDepositViewModel> Html { get; private set; } = default!;
        /// <summary>
        /// One runner per page instance, shared by every element; it calls each helper added to the
        /// current context.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        #nullable restore
        /// <summary>
        /// These attributes are static, so they are built once and shared by every rendering of
        /// this page; each one holds a fixed name and value.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("name", "_StatusMessage", global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_1 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("method", "post", global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// Names the action the claim forms post to; renaming that action means changing this
        /// value.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_2 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("asp-action", "ClaimDeposit", global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        #pragma warning restore 1591

        /// <summary>
        /// Matches vc:title-header elements and renders the TitleHeader view component in their
        /// place.
        /// </summary>
        [Microsoft.AspNetCore.Razor.TagHelpers.HtmlTargetElementAttribute("vc:title-header")]
        public class __Generated__TitleHeaderViewComponentTagHelper : Microsoft.AspNetCore.Razor.TagHelpers.TagHelper
        {
            private readonly global::Microsoft.AspNetCore.Mvc.IViewComponentHelper __helper;
            /// <summary>
            /// Takes the view component helper from dependency injection; the helper then does the
            /// component lookup and invocation.
            /// </summary>
            public __Generated__TitleHeaderViewComponentTagHelper(global::Microsoft.AspNetCore.Mvc.IViewComponentHelper helper)
            {
                __helper = helper;
            }
            /// <summary>
            /// Set by the framework from the current view context and never bound from an HTML
            /// attribute.
            /// </summary>
            [Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeNotBoundAttribute()]
            [Microsoft.AspNetCore.Mvc.ViewFeatures.ViewContextAttribute]
            public Microsoft.AspNetCore.Mvc.Rendering.ViewContext ViewContext { get; set; }
            /// <summary>
            /// Filled from the element's title and documentation-url attributes, but forwarded only
            /// when those attributes are present.
            /// </summary>
            public string title { get; set; }
            public string documentationUrl { get; set; }
            /// <summary>
            /// Puts the component helper in this view's context, invokes the component, and sets
            /// TagName to null so that only the component's HTML is written, with no wrapping
            /// element.
            /// </summary>
            public async override global::System.Threading.Tasks.Task ProcessAsync(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext __context, Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput __output)
            {
                (__helper as global::Microsoft.AspNetCore.Mvc.ViewFeatures.IViewContextAware)?.Contextualize(ViewContext);
                var content = await __helper.InvokeAsync("TitleHeader", ProcessInvokeAsyncArgs(__context));
                __output.TagName = null;
                __output.Content.SetHtmlContent(content);
            }

            /// <summary>
            /// Builds the argument dictionary from attributes the element actually carries, so
            /// missing ones fall back to the component's own defaults. The HTML name
            /// documentation-url is sent under the key documentationUrl.
            /// </summary>
            private global::System.Collections.Generic.Dictionary<string, dynamic> ProcessInvokeAsyncArgs(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext __context)
            {
                var __args = new System.Collections.Generic.Dictionary<string, dynamic>();
                if (__context.AllAttributes.ContainsName("title"))
                {
                    __args["title"] = title;
                }
                if (__context.AllAttributes.ContainsName("documentation-url"))
                {
                    __args["documentationUrl"] = documentationUrl;
                }
                return __args;
            }
        }

        /// <summary>
        /// Matches vc:truncate-center elements and renders the TruncateCenter view component in
        /// their place; this page uses it for transaction ids.
        /// </summary>
        [Microsoft.AspNetCore.Razor.TagHelpers.HtmlTargetElementAttribute("vc:truncate-center")]
        public class __Generated__TruncateCenterViewComponentTagHelper : Microsoft.AspNetCore.Razor.TagHelpers.TagHelper
        {
            private readonly global::Microsoft.AspNetCore.Mvc.IViewComponentHelper __helper;
            public __Generated__TruncateCenterViewComponentTagHelper(global::Microsoft.AspNetCore.Mvc.IViewComponentHelper helper)
            {
                __helper = helper;
            }
            [Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeNotBoundAttribute()]
            [Microsoft.AspNetCore.Mvc.ViewFeatures.ViewContextAttribute]
            public Microsoft.AspNetCore.Mvc.Rendering.ViewContext ViewContext { get; set; }
            /// <summary>
            /// Each property maps to one component argument. Value-type ones such as padding and
            /// copy default to 0 and false, but those defaults are sent only if the attribute is
            /// written.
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
            /// Follows the same steps as the title helper: put the helper in context, invoke
            /// TruncateCenter, drop the wrapping tag, and write the content.
            /// </summary>
            public async override global::System.Threading.Tasks.Task ProcessAsync(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext __context, Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput __output)
            {
                (__helper as global::Microsoft.AspNetCore.Mvc.ViewFeatures.IViewContextAware)?.Contextualize(ViewContext);
                var content = await __helper.InvokeAsync("TruncateCenter", ProcessInvokeAsyncArgs(__context));
                __output.TagName = null;
                __output.Content.SetHtmlContent(content);
            }

            /// <summary>
            /// For the rows on this page, only text and classes are present, so the dictionary
            /// holds just those two keys and every other argument keeps the component's default.
            /// </summary>
            private global::System.Collections.Generic.Dictionary<string, dynamic> ProcessInvokeAsyncArgs(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext __context)
            {
                var __args = new System.Collections.Generic.Dictionary<string, dynamic>();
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
                // The HTML attribute is-vue is passed as the argument key isVue; the other names
                // are the same in both places.
                if (__context.AllAttributes.ContainsName("is-vue"))
                {
                    __args["isVue"] = isVue;
                }
                if (__context.AllAttributes.ContainsName("id"))
                {
                    __args["id"] = id;
                }
                return __args;
            }
        }
    }
}
#pragma warning restore 1591
