// Stand-in for the BTCPayServer host's plug-in contract, UI extensions, layout model, status messages, confirm page model
// and breadcrumbs (BTCPayServer.Abstractions.*, BTCPayServer).
using System.Collections.Generic;
using BTCPayServer.Abstractions.Contracts;
using BTCPayServer.Abstractions.Models;
using BTCPayServer.Components.Breadcrumb;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.Extensions.DependencyInjection;

namespace BTCPayServer.Abstractions.Models
{
    /// <summary>The class a plug-in derives from; the host creates it and calls Execute while it builds its services.</summary>
    public abstract class BaseBTCPayServerPlugin
    {
        public abstract string Identifier { get; }
        public abstract string Name { get; }
        public virtual void Execute(IServiceCollection services) { }
    }

    public class LayoutModel
    {
        /// <summary>The host marks the menu item active; the stand-in has no menu and shows only the title.</summary>
        public LayoutModel(string menuItemId, string title) => Title = title;
        public string Title { get; }
        public LayoutModel SetCategory(string category) => this;
    }

    /// <summary>TempData keys of the status message that the _StatusMessage partial shows on the next page.</summary>
    public static class WellKnownTempData
    {
        public const string SuccessMessage = "SuccessMessage";
        public const string ErrorMessage = "ErrorMessage";
    }

    /// <summary>The host's Confirm page: what is about to happen, and the button that posts to ActionUrl to do it.</summary>
    public record ConfirmModel(string Title, string Description, string Action, string ActionUrl);
}

namespace BTCPayServer.Abstractions.Contracts
{
    /// <summary>A partial view the host renders at a named place of its pages.</summary>
    public interface IUIExtension
    {
        string Location { get; }
        string Partial { get; }
    }

    public record UIExtension(string Partial, string Location) : IUIExtension;
}

namespace BTCPayServer.Abstractions.Extensions
{
    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection AddUIExtension(this IServiceCollection services, string location, string partialName)
            => services.AddSingleton<IUIExtension>(new UIExtension(partialName, location));
    }

    public static class ViewsRazor
    {
        public static void SetLayoutModel(this ViewDataDictionary viewData, LayoutModel layoutModel)
        {
            viewData["Title"] = layoutModel.Title;
        }
    }
}

namespace BTCPayServer
{
    public static class ViewDataDictionaryExtensions
    {
        public static void SetBreadcrumbs(this ViewDataDictionary viewData, params BreadcrumbItem[] items)
            => viewData["Breadcrumbs"] = new List<BreadcrumbItem>(items);
    }
}

namespace BTCPayServer.Components.Breadcrumb
{
    public record BreadcrumbItem(object Title, string Url, string Action, string Controller, object RouteValues);
}
