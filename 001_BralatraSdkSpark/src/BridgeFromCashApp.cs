/*
 * Defines a request record and a response record for a cross-chain bridge operation. Each record
 * has a converter that moves it through a big-endian byte stream, one field at a time, by calling
 * a dedicated converter for each field's type. Read, AllocationSize and Write in each converter
 * list the same fields in the same order. The stream carries no field names, so only that shared
 * order lets Read decode what Write produced.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
    
#pragma warning disable 672


namespace Bralatra.Sdk.Spark {
/// <summary>
/// The amount is a BigInteger but travels through the u128 converter. The fee policy and the
/// slippage limit in basis points may be null and go through optional converters.
/// </summary>
public record BridgeFromCashAppRequest (
    string address, 
    CrossChainRoutePair route, 
    BigInteger amount, 
    FeePolicy? feePolicy, 
    uint? maxSlippageBps
) {
}


class FfiConverterTypeBridgeFromCashAppRequest: FfiConverterRustBuffer<BridgeFromCashAppRequest> {
    /// <summary>
    /// A shared static instance that other code reaches through INSTANCE, in the same way this
    /// class uses each field converter's INSTANCE.
    /// </summary>
    public static FfiConverterTypeBridgeFromCashAppRequest INSTANCE = new FfiConverterTypeBridgeFromCashAppRequest();

    /// <summary>
    /// Reads the fields in the order Write emits them. Reordering either side would shift every
    /// later field onto the wrong bytes.
    /// </summary>
    public override BridgeFromCashAppRequest Read(BigEndianStream stream) {
        return new BridgeFromCashAppRequest(
            address: FfiConverterString.INSTANCE.Read(stream),
            route: FfiConverterTypeCrossChainRoutePair.INSTANCE.Read(stream),
            amount: FfiConverterTypeu128.INSTANCE.Read(stream),
            feePolicy: FfiConverterOptionalTypeFeePolicy.INSTANCE.Read(stream),
            maxSlippageBps: FfiConverterOptionalUInt32.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Adds up each field converter's own size for its value. It must cover exactly the fields
    /// Write emits, or the result will not match the bytes written.
    /// </summary>
    public override int AllocationSize(BridgeFromCashAppRequest value) {
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.address) +
            FfiConverterTypeCrossChainRoutePair.INSTANCE.AllocationSize(value.route) +
            FfiConverterTypeu128.INSTANCE.AllocationSize(value.amount) +
            FfiConverterOptionalTypeFeePolicy.INSTANCE.AllocationSize(value.feePolicy) +
            FfiConverterOptionalUInt32.INSTANCE.AllocationSize(value.maxSlippageBps)
        );
    }

    public override void Write(BridgeFromCashAppRequest value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.address, stream);
            FfiConverterTypeCrossChainRoutePair.INSTANCE.Write(value.route, stream);
            // Written after the route and before the optional fee policy, matching the position
            // Read expects.
            FfiConverterTypeu128.INSTANCE.Write(value.amount, stream);
            FfiConverterOptionalTypeFeePolicy.INSTANCE.Write(value.feePolicy, stream);
            FfiConverterOptionalUInt32.INSTANCE.Write(value.maxSlippageBps, stream);
    }
}


/// <summary>
/// Holds a URL, a satoshi amount as ulong, and the estimated output and service fee as BigInteger
/// via u128. The fee asset and its decimals are optional, and expiresAt is a ulong.
/// </summary>
public record BridgeFromCashAppResponse (
    string url, 
    ulong amountSats, 
    BigInteger estimatedOut, 
    string asset, 
    BigInteger serviceFeeAmount, 
    string? serviceFeeAsset, 
    uint? serviceFeeAssetDecimals, 
    ulong expiresAt
) {
}


class FfiConverterTypeBridgeFromCashAppResponse: FfiConverterRustBuffer<BridgeFromCashAppResponse> {
    public static FfiConverterTypeBridgeFromCashAppResponse INSTANCE = new FfiConverterTypeBridgeFromCashAppResponse();

    /// <summary>
    /// Reads all eight fields in declaration order, and that order must stay aligned with Write.
    /// </summary>
    public override BridgeFromCashAppResponse Read(BigEndianStream stream) {
        return new BridgeFromCashAppResponse(
            url: FfiConverterString.INSTANCE.Read(stream),
            amountSats: FfiConverterUInt64.INSTANCE.Read(stream),
            estimatedOut: FfiConverterTypeu128.INSTANCE.Read(stream),
            asset: FfiConverterString.INSTANCE.Read(stream),
            serviceFeeAmount: FfiConverterTypeu128.INSTANCE.Read(stream),
            serviceFeeAsset: FfiConverterOptionalString.INSTANCE.Read(stream),
            serviceFeeAssetDecimals: FfiConverterOptionalUInt32.INSTANCE.Read(stream),
            expiresAt: FfiConverterUInt64.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Adds up each field converter's size, listing the same eight fields Write emits.
    /// </summary>
    public override int AllocationSize(BridgeFromCashAppResponse value) {
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.url) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.amountSats) +
            FfiConverterTypeu128.INSTANCE.AllocationSize(value.estimatedOut) +
            FfiConverterString.INSTANCE.AllocationSize(value.asset) +
            FfiConverterTypeu128.INSTANCE.AllocationSize(value.serviceFeeAmount) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.serviceFeeAsset) +
            FfiConverterOptionalUInt32.INSTANCE.AllocationSize(value.serviceFeeAssetDecimals) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.expiresAt)
        );
    }

    public override void Write(BridgeFromCashAppResponse value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.url, stream);
            FfiConverterUInt64.INSTANCE.Write(value.amountSats, stream);
            FfiConverterTypeu128.INSTANCE.Write(value.estimatedOut, stream);
            FfiConverterString.INSTANCE.Write(value.asset, stream);
            FfiConverterTypeu128.INSTANCE.Write(value.serviceFeeAmount, stream);
            // Goes through the optional string converter so that a null fee asset is accepted,
            // unlike the plain string converter used for url and asset.
            FfiConverterOptionalString.INSTANCE.Write(value.serviceFeeAsset, stream);
            FfiConverterOptionalUInt32.INSTANCE.Write(value.serviceFeeAssetDecimals, stream);
            FfiConverterUInt64.INSTANCE.Write(value.expiresAt, stream);
    }
}

} // namespace Bralatra.Sdk.Spark
