#nullable enable
namespace BTCPayServer.Plugins.Flint.Sdk;

public enum SparkCrossChainProvider { Boltz, Orchestra }

/// <summary>
/// Pending and Unknown are in flight; RefundNeeded means the funds came back as Bitcoin.
/// </summary>
public enum SparkConversionStatus { Pending, Completed, Failed, RefundNeeded, Unknown }

public enum SparkExitVerdict { Valid, Done, Redo }

public enum SparkExitTxKind { FanOut, Node, Refund, Sweep }

public enum SparkExitTxStatus { Confirmed, Ready, WaitingForDependencies, WaitingForTimelock, Unverified }

public enum SparkExitRecoveryMethod { Cooperative, Unilateral }

/// <summary>
/// A cross-chain route out of Spark.
/// </summary>
public sealed record SparkCrossChainRoute(
    SparkCrossChainProvider Provider,
    string Chain,
    string ChainId,
    string Asset,
    uint Decimals);

/// <summary>
/// A payment that left Spark.
/// </summary>
public sealed record SparkPayment(string Id);

/// <summary>
/// An on-chain deposit to the wallet's static address that is not in the balance yet. It is keyed
/// by TxId and Vout together. A deposit with a ClaimError is stuck; one without is still maturing.
/// </summary>
public sealed record SparkDepositInfo(string TxId, uint Vout, long AmountSats, SparkDepositClaimError? ClaimError);

/// <summary>
/// Why a deposit was not claimed, with the fee a claim needs when the limit was the reason.
/// </summary>
public sealed record SparkDepositClaimError(string Message, long? RequiredFeeSats, long? RequiredFeeRateSatPerVbyte);

public sealed record SparkRecommendedFees(long FastestFeeSatPerVbyte, long HalfHourFeeSatPerVbyte, long EconomyFeeSatPerVbyte);

/// <summary>
/// The wallet's balance and its Stable Balance: the amount held (null when nothing is converted)
/// and whether it is on.
/// </summary>
public sealed record SparkWalletInfo(long BalanceSats, string? StableBalanceHolding, bool StableBalanceActive);
