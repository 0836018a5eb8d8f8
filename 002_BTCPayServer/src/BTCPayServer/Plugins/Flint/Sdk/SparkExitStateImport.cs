using Bralatra.Sdk.Spark;

namespace BTCPayServer.Plugins.Flint.Sdk;

/// <summary>
/// The outcome of importing a backup, naming what was taken and what was left.
/// </summary>
public sealed record SparkExitStateImport(
    uint ImportedLeaves,
    uint SkippedForeignLeaves,
    uint SkippedConflictingLeaves,
    uint SkippedChains
)
{
    /// <summary>True when nothing usable was found, which a restore has to be able to tell apart from an error.</summary>
    public bool RestoredNothing => ImportedLeaves == 0;
}
