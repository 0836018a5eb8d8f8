using System.Collections.Generic;

namespace BTCPayServer.Plugins.Flint.Sdk;

/// <summary>
/// One transaction in an emergency-exit set, and how it must be broadcast.
/// </summary>
public sealed record SparkExitTransaction(
    SparkExitTxKind Kind,
    string NodeId,
    string Txid,
    string TxHex,
    string? CpfpTxHex,
    uint? CsvTimelockBlocks,
    IReadOnlyList<string> DependsOn,
    SparkExitTxStatus Status)
{
    /// <summary>True when this transaction carries a CPFP child and must be broadcast together with it as a package.</summary>
    public bool RequiresPackageBroadcast => CpfpTxHex is not null;

    /// <summary>True when <paramref name="value"/> is a 32-byte transaction id in hex.</summary>
    public static bool IsTxid(string? value)
        => value is { Length: 64 } && IsHex(value);

    /// <summary>True when <paramref name="value"/> is well-formed transaction hex.</summary>
    public static bool IsTransactionHex(string? value)
        => value is { Length: > 0 } && value.Length % 2 == 0 && IsHex(value);

    /// <summary>
    /// Both letter cases pass, so an uppercase txid is accepted. An empty string returns true,
    /// which is why both callers check length first.
    /// </summary>
    private static bool IsHex(string value)
    {
        foreach (var ch in value)
        {
            // Non-ASCII digits fail here, and a "0x" prefix fails on 'x'.
            if (!char.IsAsciiHexDigit(ch))
                return false;
        }
        return true;
    }
}
