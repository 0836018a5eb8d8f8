/*
 * Carries the state of one store's unilateral-exit page: wallet status and balance, the active
 * exit record with its funding details, the transactions waiting to broadcast, the check verdict
 * and failed leaves, past exits, and the fee-rate and destination inputs. Members holding
 * server-built objects are marked so that model validation skips them on postback, and the
 * fee-suggestion flag and store id cannot be set by a posted form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using BTCPayServer.Plugins.Flint.Data;
using BTCPayServer.Plugins.Flint.Sdk;
using Microsoft.AspNetCore.Mvc.ModelBinding;

namespace BTCPayServer.Plugins.Flint.Models;

public class SparkExitViewModel
{
    public bool WalletRunning { get; set; }
    public bool DisclosureAcknowledged { get; set; }
    public long BalanceSats { get; set; }

    /// <summary>
    /// Validation is skipped so a postback is not rejected over the nested record's own fields.
    /// </summary>
    [Microsoft.AspNetCore.Mvc.ModelBinding.Validation.ValidateNever]
    public UnilateralExitRecord? ActiveRecord { get; set; }
    public long? FundingReceivedSat { get; set; }
    public long? FundingLargestOutputSat { get; set; }
    public string? FundingKeyPath { get; set; }
    public bool TransactionsUnreadable { get; set; }

    public int? LeafCount { get; set; }
    public string? EsploraApiUrl { get; set; }

    [Microsoft.AspNetCore.Mvc.ModelBinding.Validation.ValidateNever]
    public IReadOnlyList<SparkExitTransaction>? PendingBroadcast { get; set; }

    [Microsoft.AspNetCore.Mvc.ModelBinding.Validation.ValidateNever]
    public SparkExitVerdict? CheckResult { get; set; }

    [Microsoft.AspNetCore.Mvc.ModelBinding.Validation.ValidateNever]
    public string? LoadError { get; set; }

    [Microsoft.AspNetCore.Mvc.ModelBinding.Validation.ValidateNever]
    public DateTimeOffset? StatusesReadUtc { get; set; }

    [Microsoft.AspNetCore.Mvc.ModelBinding.Validation.ValidateNever]
    public IReadOnlyList<SparkExitFailedLeaf>? FailedLeaves { get; set; }

    public bool IsMainnet { get; set; }

    /// <summary>
    /// The display name labels the field and its validation messages, and the rate is a whole
    /// number of sat/vB.
    /// </summary>
    [Display(Name = "Fee rate")]
    public long FeeRateSatPerVbyte { get; set; }

    /// <summary>
    /// Model binding never sets this, so only server code can mark the fee rate as suggested.
    /// </summary>
    [BindNever]
    public bool FeeRateSuggested { get; set; }
    public string NetworkName { get; set; } = string.Empty;

    [Display(Name = "Destination address")]
    public string? DestinationAddress { get; set; }

    /// <summary>
    /// Starting as an empty array lets the view enumerate the list without a null check when no
    /// exits are loaded.
    /// </summary>
    [Microsoft.AspNetCore.Mvc.ModelBinding.Validation.ValidateNever]
    public IReadOnlyList<UnilateralExitRecord> History { get; set; } = Array.Empty<UnilateralExitRecord>();

    [Microsoft.AspNetCore.Mvc.ModelBinding.Validation.ValidateNever]
    public IReadOnlyList<SparkExitTransaction> Transactions { get; set; } = Array.Empty<SparkExitTransaction>();

    [BindNever]
    public string StoreId { get; set; } = string.Empty;
}
