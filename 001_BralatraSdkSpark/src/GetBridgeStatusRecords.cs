/*
 * Defines the request and response records for a bridge status query and converts each to and from
 * a big-endian byte stream. Each converter handles its record's fields in one fixed order in Read,
 * AllocationSize and Write. AllocationSize adds up the per-field sizes so a buffer can be sized
 * before Write fills it. Read expects bytes laid out in exactly the order Write produces them.
 */
namespace Bralatra.Sdk.Spark {
using System.Runtime.CompilerServices;








/// <summary>
/// Only bridgeId is required; statusToken defaults to null when the caller leaves it out.
/// </summary>
public record GetBridgeStatusRequest (
string bridgeId, string? statusToken = null
);





/// <summary>
/// Serializes bridgeId first and then statusToken, and Read consumes them in that same order.
/// </summary>
class FfiConverterTypeGetBridgeStatusRequest: FfiConverterRustBuffer<GetBridgeStatusRequest> {
    /// <summary>
    /// Holds no per-call state, so the one shared instance serves every conversion.
    /// </summary>
    public static FfiConverterTypeGetBridgeStatusRequest INSTANCE = new FfiConverterTypeGetBridgeStatusRequest();

    public override GetBridgeStatusRequest Read(BigEndianStream stream) {
        return new GetBridgeStatusRequest(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Adds the string size of bridgeId to the optional-string size of statusToken, so the total
    /// changes depending on whether the token is null.
    /// </summary>
    public override int AllocationSize(GetBridgeStatusRequest value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.bridgeId) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.statusToken);
    }

    public override void Write(GetBridgeStatusRequest value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.bridgeId, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.statusToken, stream);
    }
}



/// <summary>
/// Only status is always present; every other field is nullable, and the two amounts are BigInteger
/// values.
/// </summary>
public record GetBridgeStatusResponse (
BridgeStatus status, string? providerStatus, string? orderId, System.Numerics.BigInteger? amountIn, System.Numerics.BigInteger? amountOut, string? depositTxHash, string? deliveryTxHash, string? refundTxHash, string? errorCode
);





class FfiConverterTypeGetBridgeStatusResponse: FfiConverterRustBuffer<GetBridgeStatusResponse> {
    public static FfiConverterTypeGetBridgeStatusResponse INSTANCE = new FfiConverterTypeGetBridgeStatusResponse();

    /// <summary>
    /// Seven of these arguments go through the same optional-string converter, so reordering them
    /// would swap values silently without a type error.
    /// </summary>
    public override GetBridgeStatusResponse Read(BigEndianStream stream) {
        return new GetBridgeStatusResponse(
            FfiConverterTypeBridgeStatus.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalTypeu128.INSTANCE.Read(stream),
            FfiConverterOptionalTypeu128.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// This must cover the same nine fields that Write emits, otherwise the buffer sized from it
    /// would not match what Write produces.
    /// </summary>
    public override int AllocationSize(GetBridgeStatusResponse value) {
        return 
            FfiConverterTypeBridgeStatus.INSTANCE.AllocationSize(value.status) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.providerStatus) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.orderId) +
            FfiConverterOptionalTypeu128.INSTANCE.AllocationSize(value.amountIn) +
            FfiConverterOptionalTypeu128.INSTANCE.AllocationSize(value.amountOut) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.depositTxHash) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.deliveryTxHash) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.refundTxHash) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.errorCode);
    }

    /// <summary>
    /// The field order here mirrors Read exactly: status, providerStatus, orderId, amountIn,
    /// amountOut, then the three hashes and errorCode.
    /// </summary>
    public override void Write(GetBridgeStatusResponse value, BigEndianStream stream) {
            FfiConverterTypeBridgeStatus.INSTANCE.Write(value.status, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.providerStatus, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.orderId, stream);
            // Both amounts pass through the optional u128 converter rather than the string one.
            FfiConverterOptionalTypeu128.INSTANCE.Write(value.amountIn, stream);
            FfiConverterOptionalTypeu128.INSTANCE.Write(value.amountOut, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.depositTxHash, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.deliveryTxHash, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.refundTxHash, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.errorCode, stream);
    }
}
}
