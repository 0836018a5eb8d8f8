/*
 * Defines the bridging client contract and the request and response records it exchanges. It also
 * holds the converters that carry those records and SDK errors across the foreign-function
 * boundary as big-endian byte streams. Each record converter reads, sizes and writes its fields in
 * one fixed order, handing each field to the string, route-pair or unsigned 128-bit converter, so
 * the three methods must stay in step with each other and with the peer. The error converter
 * writes a tag and then the raw message, and on reading rebuilds the matching nested exception.
 */
using System;
using System.Numerics;
using System.Threading.Tasks;

namespace Bralatra.Sdk.Spark {
/// <summary>
/// Every call is asynchronous. The three creation calls share CreateBridgeRequest and
/// CreateBridgeResponse, so one request shape serves every direction.
/// </summary>
public interface IBridgingClient {
    Task<CreateBridgeResponse> BridgeFromCashApp(CreateBridgeRequest @request);
    Task<CreateBridgeResponse> BridgeToCashApp(CreateBridgeRequest @request);
    Task<CreateBridgeResponse> CreateBridge(CreateBridgeRequest @request);
    Task<GetBridgeStatusResponse> GetBridgeStatus(GetBridgeStatusRequest @request);
    Task<GetBridgeRoutesResponse> GetRoutes(GetBridgeRoutesRequest @request);
}


/// <summary>
/// A bridge over one of the routes GetRoutes offers. amount is in the smallest unit of the route's
/// source asset and crosses as an unsigned 128-bit value.
/// </summary>
public record CreateBridgeRequest (
    string recipient, 
    BridgeRoutePair route, 
    BigInteger amount
) {
}


/// <summary>
/// The stream carries no field names, so Read, AllocationSize and Write must all visit recipient,
/// route and amount in this order. Reordering any one method would misalign every later field.
/// </summary>
class FfiConverterTypeCreateBridgeRequest: FfiConverterRustBuffer<CreateBridgeRequest> {
    /// <summary>
    /// The converter keeps no per-call state, so this one shared instance serves every caller.
    /// </summary>
    public static FfiConverterTypeCreateBridgeRequest INSTANCE = new FfiConverterTypeCreateBridgeRequest();

    public override CreateBridgeRequest Read(BigEndianStream stream) {
        return new CreateBridgeRequest(
            recipient: FfiConverterString.INSTANCE.Read(stream),
            route: FfiConverterTypeBridgeRoutePair.INSTANCE.Read(stream),
            amount: FfiConverterTypeu128.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Returns exactly the byte count Write emits, as the sum of each field's encoded size. A
    /// buffer sized from this must hold the whole record.
    /// </summary>
    public override int AllocationSize(CreateBridgeRequest value) {
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.recipient) +
            FfiConverterTypeBridgeRoutePair.INSTANCE.AllocationSize(value.route) +
            FfiConverterTypeu128.INSTANCE.AllocationSize(value.amount)
        );
    }

    public override void Write(CreateBridgeRequest value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.recipient, stream);
            FfiConverterTypeBridgeRoutePair.INSTANCE.Write(value.route, stream);
            FfiConverterTypeu128.INSTANCE.Write(value.amount, stream);
    }
}


/// <summary>
/// bridgeId reads the bridge back through GetBridgeStatus. amountOut is in the smallest unit of
/// the route's destination asset.
/// </summary>
public record CreateBridgeResponse (
    string bridgeId, 
    BigInteger amountOut
) {
}


/// <summary>
/// Follows the same fixed-order pattern as the request converter: bridgeId first, then amountOut as
/// an unsigned 128-bit value.
/// </summary>
class FfiConverterTypeCreateBridgeResponse: FfiConverterRustBuffer<CreateBridgeResponse> {
    public static FfiConverterTypeCreateBridgeResponse INSTANCE = new FfiConverterTypeCreateBridgeResponse();

    public override CreateBridgeResponse Read(BigEndianStream stream) {
        return new CreateBridgeResponse(
            bridgeId: FfiConverterString.INSTANCE.Read(stream),
            amountOut: FfiConverterTypeu128.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(CreateBridgeResponse value) {
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.bridgeId) +
            FfiConverterTypeu128.INSTANCE.AllocationSize(value.amountOut)
        );
    }

    public override void Write(CreateBridgeResponse value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.bridgeId, stream);
            FfiConverterTypeu128.INSTANCE.Write(value.amountOut, stream);
    }
}


/// <summary>
/// The error the SDK's own calls raise. Generic: a request about something the SDK doesn't know;
/// InvalidInput: a request it refuses as it stands.
/// </summary>
public class SdkException: UniffiException {
    /// <summary>
    /// Private, so only the nested variants can derive from this class. Any other subtype would
    /// reach the error converter's default branch.
    /// </summary>
    private SdkException(string Message) : base(Message) {
    }

    public class Generic: SdkException {
        public string v1;
        public Generic(string v1) : base("@v1=" + v1) {
            this.v1 = v1;
        }
    }

    public class InvalidInput: SdkException {
        public string v1;
        public InvalidInput(string v1) : base("@v1=" + v1) {
            this.v1 = v1;
        }
    }
}

/// <summary>
/// A 4-byte tag (1 = Generic, 2 = InvalidInput), then the variant's message.
/// </summary>
internal class FfiConverterTypeSdkError : FfiConverterRustBuffer<SdkException>, CallStatusErrorHandler<SdkException> {
    public static FfiConverterTypeSdkError INSTANCE = new FfiConverterTypeSdkError();

    public override SdkException Read(BigEndianStream stream) {
        // The tag is read first and decides which variant's message follows. An unknown tag throws
        // before any message bytes are consumed.
        var value = stream.ReadInt();
        switch (value) {
            case 1: return new SdkException.Generic(FfiConverterString.INSTANCE.Read(stream));
            case 2: return new SdkException.InvalidInput(FfiConverterString.INSTANCE.Read(stream));
            default: throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeSdkError.Read()", value));
        }
    }

    public override int AllocationSize(SdkException value) {
        // Four bytes for the tag plus the message's encoded size. A null value matches no type
        // pattern, so it throws through the default branch.
        switch (value) {
            case SdkException.Generic variant_value:
                return 4 + FfiConverterString.INSTANCE.AllocationSize(variant_value.v1);
            case SdkException.InvalidInput variant_value:
                return 4 + FfiConverterString.INSTANCE.AllocationSize(variant_value.v1);
            default: throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeSdkError.AllocationSize()", value));
        }
    }

    public override void Write(SdkException value, BigEndianStream stream) {
        switch (value) {
            case SdkException.Generic variant_value:
                // This tag must match the case in Read that builds Generic, or the round trip
                // would produce the wrong variant.
                stream.WriteInt(1);
                FfiConverterString.INSTANCE.Write(variant_value.v1, stream);
                break;
            case SdkException.InvalidInput variant_value:
                stream.WriteInt(2);
                FfiConverterString.INSTANCE.Write(variant_value.v1, stream);
                break;
            default: throw new InternalException(String.Format("invalid error value '{0}' in FfiConverterTypeSdkError.Write()", value));
        }
    }
}
} // namespace Bralatra.Sdk.Spark
