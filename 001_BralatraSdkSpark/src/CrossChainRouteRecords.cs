/*
 * Converts three cross-chain route records to and from a big-endian byte stream so they can cross
 * the foreign function boundary. Each converter is reached through its static INSTANCE and has
 * three matching members. Read rebuilds a record by pulling fields in a fixed order.
 * AllocationSize adds up each field's encoded size to report how many bytes Write will need. Write
 * emits the same fields in the same order. Every field is handled by a per-type converter, so
 * strings, 128-bit numbers, optionals and arrays are encoded by those. The field order is the wire
 * format, and all three members must stay in step with each other and with the side that decodes
 * the bytes.
 */
namespace Bralatra.Sdk.Spark {

/// <summary>
/// Holds no fields of its own, so the one shared instance can serve every call.
/// </summary>
internal class FfiConverterTypeCrossChainReceiveInfo : FfiConverterRustBuffer<CrossChainReceiveInfo> {
    public static FfiConverterTypeCrossChainReceiveInfo INSTANCE = new FfiConverterTypeCrossChainReceiveInfo();

    /// <summary>
    /// Constructor arguments are positional, so the ten reads must run in exactly the order Write
    /// emits them. Swapping the first two string reads would still compile, yet it would silently
    /// exchange quoteId and depositAddress.
    /// </summary>
    public override CrossChainReceiveInfo Read(BigEndianStream stream) {
        return new CrossChainReceiveInfo(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterTypeu128.INSTANCE.Read(stream),
            FfiConverterTypeu128.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterTypeu128.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalUInt32.INSTANCE.Read(stream),
            FfiConverterUInt64.INSTANCE.Read(stream));
    }

    /// <summary>
    /// Lists the same ten fields as Write. A field written but left out of this sum would make the
    /// reported size smaller than the bytes actually written.
    /// </summary>
    public override int AllocationSize(CrossChainReceiveInfo value) {
        return
            FfiConverterString.INSTANCE.AllocationSize(value.quoteId) +
            FfiConverterString.INSTANCE.AllocationSize(value.depositAddress) +
            FfiConverterTypeu128.INSTANCE.AllocationSize(value.depositAmount) +
            FfiConverterTypeu128.INSTANCE.AllocationSize(value.expectedReceivedAmount) +
            FfiConverterString.INSTANCE.AllocationSize(value.destinationAsset) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.tokenIdentifier) +
            FfiConverterTypeu128.INSTANCE.AllocationSize(value.serviceFeeAmount) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.serviceFeeAsset) +
            FfiConverterOptionalUInt32.INSTANCE.AllocationSize(value.serviceFeeAssetDecimals) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.expiresAt)
        ;
    }

    /// <summary>
    /// tokenIdentifier, serviceFeeAsset and serviceFeeAssetDecimals go through the Optional
    /// converters, so a null value is written as absent rather than rejected.
    /// </summary>
    public override void Write(CrossChainReceiveInfo value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.quoteId, stream);
            FfiConverterString.INSTANCE.Write(value.depositAddress, stream);
            FfiConverterTypeu128.INSTANCE.Write(value.depositAmount, stream);
            FfiConverterTypeu128.INSTANCE.Write(value.expectedReceivedAmount, stream);
            FfiConverterString.INSTANCE.Write(value.destinationAsset, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.tokenIdentifier, stream);
            FfiConverterTypeu128.INSTANCE.Write(value.serviceFeeAmount, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.serviceFeeAsset, stream);
            FfiConverterOptionalUInt32.INSTANCE.Write(value.serviceFeeAssetDecimals, stream);
            FfiConverterUInt64.INSTANCE.Write(value.expiresAt, stream);
    }
}


/// <summary>
/// Any of the four bounds may be null, meaning that bound is absent. The amount bounds are
/// BigInteger because they are encoded as 128-bit values, which exceed the range of ulong. The cent
/// bounds fit in ulong.
/// </summary>
public record CrossChainRouteLimits (
    System.Nullable<System.Numerics.BigInteger> minAmount, 
    System.Nullable<System.Numerics.BigInteger> maxAmount, 
    System.Nullable<ulong> minUsdCents, 
    System.Nullable<ulong> maxUsdCents
) {
}

internal class FfiConverterTypeCrossChainRouteLimits: FfiConverterRustBuffer<CrossChainRouteLimits> {
    public static FfiConverterTypeCrossChainRouteLimits INSTANCE = new FfiConverterTypeCrossChainRouteLimits();

    /// <summary>
    /// All four fields use optional converters, so a limit written as null comes back as null
    /// rather than zero.
    /// </summary>
    public override CrossChainRouteLimits Read(BigEndianStream stream) {
        return new CrossChainRouteLimits(
            FfiConverterOptionalTypeu128.INSTANCE.Read(stream),
            FfiConverterOptionalTypeu128.INSTANCE.Read(stream),
            FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            FfiConverterOptionalUInt64.INSTANCE.Read(stream));
    }

    /// <summary>
    /// Has to cover the same four optional fields in the same order as Read and Write.
    /// </summary>
    public override int AllocationSize(CrossChainRouteLimits value) {
        return 
            FfiConverterOptionalTypeu128.INSTANCE.AllocationSize(value.minAmount) +
            FfiConverterOptionalTypeu128.INSTANCE.AllocationSize(value.maxAmount) +
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.minUsdCents) +
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.maxUsdCents);
    }

    public override void Write(CrossChainRouteLimits value, BigEndianStream stream) {
            FfiConverterOptionalTypeu128.INSTANCE.Write(value.minAmount, stream);
            FfiConverterOptionalTypeu128.INSTANCE.Write(value.maxAmount, stream);
            FfiConverterOptionalUInt64.INSTANCE.Write(value.minUsdCents, stream);
            FfiConverterOptionalUInt64.INSTANCE.Write(value.maxUsdCents, stream);
    }
}


/// <summary>
/// Describes one provider's route for an asset on a chain. chainId and contractAddress may be null,
/// while chain and asset are required strings.
/// </summary>
public record CrossChainRoutePair (
    CrossChainProvider provider, 
    string chain, 
    string? chainId, 
    string asset, 
    string? contractAddress, 
    byte decimals, 
    bool exactOutEligible, 
    CrossChainAcceptedAsset[] acceptedAssets, 
    DeliveryMethod[] deliveryMethods
) {
}

internal class FfiConverterTypeCrossChainRoutePair: FfiConverterRustBuffer<CrossChainRoutePair> {
    public static FfiConverterTypeCrossChainRoutePair INSTANCE = new FfiConverterTypeCrossChainRoutePair();

    /// <summary>
    /// decimals is read as a single unsigned byte, so it is limited to 0–255. The two arrays come
    /// last and are read by sequence converters that rebuild each element in turn.
    /// </summary>
    public override CrossChainRoutePair Read(BigEndianStream stream) {
        return new CrossChainRoutePair(
            FfiConverterTypeCrossChainProvider.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterUInt8.INSTANCE.Read(stream),
            FfiConverterBoolean.INSTANCE.Read(stream),
            FfiConverterSequenceTypeCrossChainAcceptedAsset.INSTANCE.Read(stream),
            FfiConverterSequenceTypeDeliveryMethod.INSTANCE.Read(stream));
    }

    /// <summary>
    /// The sequence converters size each array together with its elements, so longer acceptedAssets
    /// or deliveryMethods arrays raise the total.
    /// </summary>
    public override int AllocationSize(CrossChainRoutePair value) {
        return 
            FfiConverterTypeCrossChainProvider.INSTANCE.AllocationSize(value.provider) +
            FfiConverterString.INSTANCE.AllocationSize(value.chain) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.chainId) +
            FfiConverterString.INSTANCE.AllocationSize(value.asset) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.contractAddress) +
            FfiConverterUInt8.INSTANCE.AllocationSize(value.decimals) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.exactOutEligible) +
            FfiConverterSequenceTypeCrossChainAcceptedAsset.INSTANCE.AllocationSize(value.acceptedAssets) +
            FfiConverterSequenceTypeDeliveryMethod.INSTANCE.AllocationSize(value.deliveryMethods);
    }

    /// <summary>
    /// Writes only the field values, with no marker between them at this level. The reader
    /// therefore depends entirely on the field order to find where each value begins.
    /// </summary>
    public override void Write(CrossChainRoutePair value, BigEndianStream stream) {
            FfiConverterTypeCrossChainProvider.INSTANCE.Write(value.provider, stream);
            FfiConverterString.INSTANCE.Write(value.chain, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.chainId, stream);
            FfiConverterString.INSTANCE.Write(value.asset, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.contractAddress, stream);
            FfiConverterUInt8.INSTANCE.Write(value.decimals, stream);
            FfiConverterBoolean.INSTANCE.Write(value.exactOutEligible, stream);
            FfiConverterSequenceTypeCrossChainAcceptedAsset.INSTANCE.Write(value.acceptedAssets, stream);
            FfiConverterSequenceTypeDeliveryMethod.INSTANCE.Write(value.deliveryMethods, stream);
    }
}



}
