using System.Collections.Generic;

namespace BTCPayServer.Plugins.Flint.Sdk;

/// <summary>
/// The signed set of transactions for an emergency exit, and what recovering it would return.
/// </summary>
public sealed record SparkExitResult(
    long RecoverableValueSat,
    long TotalFeeSat,
    ulong FeeRateSatPerVbyte,
    string Destination,
    IReadOnlyList<SparkExitTransaction> Transactions,
    IReadOnlyList<SparkExitLeaf> Leaves,
    IReadOnlyList<SparkExitFailedLeaf>? Failed = null);

/// <summary>
/// Progress through an emergency exit, in terms a user can act on.
/// </summary>
public sealed record SparkExitProgress(
    SparkExitVerdict Verdict,
    long RecoverableValueSat,
    long TotalFeeSat,
    IReadOnlyList<SparkExitTransaction> Transactions);
