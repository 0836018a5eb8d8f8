using BTCPayServer.Plugins.Flint.Services;
using Microsoft.AspNetCore.Mvc.ModelBinding;

namespace BTCPayServer.Plugins.Flint.Models;

/// <summary>
/// Per-store view-model for the inbound-deposit management view: the
/// <see cref="SparkDepositView"/> page state. Unlike
/// <see cref="SparkStableBalanceViewModel"/> this view-model carries no form state.
/// </summary>
public class SparkDepositViewModel
{
    /// <summary>
    /// BindNever makes model binding ignore a posted StoreId, so the value is only what server code
    /// assigns.
    /// </summary>
    [Microsoft.AspNetCore.Mvc.ModelBinding.BindNever]
    public string StoreId { get; set; } = string.Empty;

    /// <summary>
    /// Defaults to NotConfigured so the view never receives a null Deposits.
    /// </summary>
    [Microsoft.AspNetCore.Mvc.ModelBinding.BindNever]
    public SparkDepositView Deposits { get; set; } = SparkDepositView.NotConfigured();
}
