/*
 * Immutable records describe a quote for recovering Spark leaves: which leaves will be exited,
 * which were skipped or failed, per-branch funding, fees and the destination, plus the funding
 * UTXOs to spend.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BTCPayServer.Plugins.Flint.Sdk;

public sealed record SparkExitLeaf(
    string LeafId,
    long ValueSat,
    SparkExitRecoveryMethod? Method = null)
{
    /// <summary>
    /// False both for any other method and when Method is null.
    /// </summary>
    public bool IsCooperative => Method == SparkExitRecoveryMethod.Cooperative;
}

public sealed record SparkExitSkippedLeaf(string LeafId, long ValueSat, string Reason);

public sealed record SparkExitFailedLeaf(string LeafId, string Reason);

public sealed record SparkExitBranchFunding(string LeafId, long FundingSat);

public sealed record SparkExitQuote(
    long RecoverableValueSat,
    long TotalFeeSat,
    long SingleUtxoFundingSat,
    IReadOnlyList<SparkExitLeaf> Leaves,
    long FanoutFeeSat,
    IReadOnlyList<SparkExitBranchFunding> PerBranchFunding,
    ulong FeeRateSatPerVbyte,
    string Destination,
    IReadOnlyList<string>? FinishedLeafIds = null,
    bool RequiresFunding = true,
    IReadOnlyList<SparkExitSkippedLeaf>? Skipped = null)
{
    public bool IsEmpty => Leaves.Count == 0;

    /// <summary>
    /// Returns the pinned ids found neither in Leaves nor in FinishedLeafIds, keeping pinned order
    /// and duplicates. For example, with Leaves {a}, finished {b} and pinned [a,b,c,c], the result
    /// is [c,c].
    /// </summary>
    public IReadOnlyList<string> UncoveredOf(IReadOnlyList<string> pinned)
    {
        var covered = new HashSet<string>(Leaves.Select(leaf => leaf.LeafId), StringComparer.Ordinal);
        // A null FinishedLeafIds counts as empty.
        covered.UnionWith(FinishedLeafIds ?? Array.Empty<string>());
        return pinned.Where(id => !covered.Contains(id)).ToList();
    }
}

public sealed record SparkExitFundingUtxo(string Txid, uint Vout, long ValueSat, string PubkeyHex)
{
    /// <summary>
    /// Vout uses invariant culture, so Txid "t" with Vout 1 always gives "t:1".
    /// </summary>
    public string OutPoint => Txid + ":" + Vout.ToString(CultureInfo.InvariantCulture);
}
