/*
 * Defines conversion details as a record hierarchy: an empty ConversionInfo base and three nested
 * derived records, each holding one kind of conversion's fields as positional properties. Callers
 * tell the kinds apart by type tests or pattern matching, and record equality compares every
 * property.
 */
using System.Runtime.CompilerServices;
using System.Buffers.Binary;

#pragma warning disable 0105
using Bralatra.Sdk.Spark;
using Bralatra.Sdk.Spark.BralatraSdkSparkMethods;
#pragma warning restore 0105

namespace Bralatra.Sdk.Spark {
/// <summary>
/// The base has no members, so a value's kind comes only from which nested record it is.
/// </summary>
public record ConversionInfo() {

    /// <summary>
    /// Fee, amount adjustment and degradation are nullable, so an Amm value may lack them.
    /// </summary>
    public record Amm(
        string poolId, 
        string conversionId, 
        ConversionStatus status, 
        System.Numerics.BigInteger? fee, 
        ConversionPurpose purpose, 
        AmountAdjustmentReason? amountAdjustment, 
        SwapDegradation? degradation
    ): ConversionInfo {
    }
    
    /// <summary>
    /// estimatedOut and assetDecimals are required, while assetAmountIn, deliveredAmount and both
    /// fee amounts may be null.
    /// </summary>
    public record Orchestra(
        string orderId, 
        string quoteId, 
        string readToken, 
        string chain, 
        string chainId, 
        string asset, 
        string recipientAddress, 
        System.Numerics.BigInteger? assetAmountIn, 
        System.Numerics.BigInteger estimatedOut, 
        System.Numerics.BigInteger? deliveredAmount, 
        string externalTxHash, 
        ConversionStatus status, 
        System.Numerics.BigInteger? feeAmount, 
        System.Numerics.BigInteger? serviceFeeAmount, 
        string serviceFeeAsset, 
        uint? serviceFeeAssetDecimals, 
        uint assetDecimals, 
        string assetContract
    ): ConversionInfo {
    }
    
    /// <summary>
    /// The invoice amount is a ulong, while the chain-side amounts are BigInteger; deliveredAmount
    /// is nullable, unlike estimatedOut.
    /// </summary>
    public record Boltz(
        string swapId, 
        string invoice, 
        ulong invoiceAmountSats, 
        string bridgeRef, 
        uint maxSlippageBps, 
        bool quoteDegraded, 
        string chain, 
        string chainId, 
        string asset, 
        string recipientAddress, 
        System.Numerics.BigInteger estimatedOut, 
        System.Numerics.BigInteger? deliveredAmount, 
        ConversionStatus status, 
        System.Numerics.BigInteger? assetAmountIn, 
        System.Numerics.BigInteger? feeAmount, 
        System.Numerics.BigInteger? serviceFeeAmount, 
        string serviceFeeAsset, 
        uint assetDecimals, 
        string assetContract
    ): ConversionInfo {
    }
    
}
}
