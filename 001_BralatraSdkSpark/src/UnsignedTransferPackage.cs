/*
 * Groups the unsigned payloads for satoshi and token transfers as nested record variants that
 * share one empty base type, so a caller can hold any of them as one type and pattern-match on the
 * concrete variant.
 */
namespace Bralatra.Sdk.Spark;

using System.Numerics;
using System.Runtime.CompilerServices;

/// <summary>
/// The base declares no members; each variant supplies all of its own data.
/// </summary>
public record UnsignedTransferPackage
{
    /// <summary>
    /// Satoshi amounts are ulong, unlike the BigInteger token amounts.
    /// </summary>
    public record Swap(
        ExternalPrepareTransferRequest prepareTransfer,
        ulong[] targetAmounts,
        ulong amountSat,
        ulong feeSat
    ) : UnsignedTransferPackage;
    public record Transfer(
        ExternalPrepareTransferRequest prepareTransfer,
        ulong amountSat,
        ulong feeSat,
        TransferTarget target
    ) : UnsignedTransferPackage;
    /// <summary>
    /// isSwap marks token swaps.
    /// </summary>
    public record Token(
        ExternalPrepareTokenTransactionRequest prepareTokenTransaction,
        byte[] tokenContext,
        string tokenIdentifier,
        BigInteger amount,
        BigInteger fee,
        bool isSwap
    ) : UnsignedTransferPackage;
    /// <summary>
    /// Holds a BatchTotal array instead of a single amount and fee.
    /// </summary>
    public record TokenBatch(
        ExternalPrepareTokenTransactionRequest prepareTokenTransaction,
        byte[] tokenContext,
        BatchTotal[] totals,
        bool isSwap
    ) : UnsignedTransferPackage;
    /// <summary>
    /// Carries a pull context and expiry time instead of a token context.
    /// </summary>
    public record TokenPull(
        ExternalPrepareTokenTransactionRequest prepareTokenTransaction,
        byte[] pullContext,
        string payerAddress,
        string tokenIdentifier,
        PullReceiver[] receivers,
        BigInteger amount,
        ulong expiryTime
    ) : UnsignedTransferPackage;
}
