using BTCPayServer.Plugins.Flint.Services;

namespace BTCPayServer.Plugins.Flint.Models;

/// <summary>
/// Per-store view-model for the Stable Balance management view: the store-side settings
/// the form edits (<see cref="StableBalanceInput"/>) plus the live
/// <see cref="SparkStableBalanceView"/> read-back that the page renders alongside them.
/// </summary>
public class SparkStableBalanceViewModel
{
    [Microsoft.AspNetCore.Mvc.ModelBinding.BindNever]
    public string StoreId { get; set; } = string.Empty;

    /// <summary>
    /// The form still binds Settings, but automatic validation skips it. Any checks on these inputs
    /// must run explicitly.
    /// </summary>
    [Microsoft.AspNetCore.Mvc.ModelBinding.Validation.ValidateNever]
    public StableBalanceInput Settings { get; set; } = new();

    /// <summary>
    /// The read-back is never taken from the post. It defaults to NotConfigured until server code
    /// fills it.
    /// </summary>
    [Microsoft.AspNetCore.Mvc.ModelBinding.BindNever]
    public SparkStableBalanceView View { get; set; } = SparkStableBalanceView.NotConfigured();
}
