/*
 * Defines two tagged-union types, an address-watch update (Watch, Seen, Unwatch) and a webhook
 * event kind (four fixed kinds plus Unknown), and one converter for each that moves values through
 * a BigEndianStream. Each value is encoded as a 4-byte int tag followed by the variant's fields,
 * if any. Read maps the tag back to a variant, AllocationSize predicts the byte count, and Write
 * emits the same layout. All three methods in a converter must agree on tags and field order, or
 * values decoded on the other side will shift or fail.
 */
using System;

namespace Bralatra.Sdk.Spark;











/// <summary>
/// Base record for the variants nested below. Watch and Unwatch carry an issuedAt value, while Seen
/// carries none. Records compare by value, so two Watch instances with the same issuedAt are equal.
/// </summary>
public record UpdateWatchedAddressPayload : IEquatable<UpdateWatchedAddressPayload>
{
    public record Watch(
        ulong issuedAt
    ) : UpdateWatchedAddressPayload(), IEquatable<Watch>;
    public record Seen(
    ) : UpdateWatchedAddressPayload(), IEquatable<Seen>;
    public record Unwatch(
        ulong issuedAt
    ) : UpdateWatchedAddressPayload(), IEquatable<Unwatch>;
}

class FfiConverterTypeUpdateWatchedAddressPayload: FfiConverterRustBuffer<UpdateWatchedAddressPayload> {
    /// <summary>
    /// One shared converter instance; it holds no state, so it can be reused for every call.
    /// </summary>
    public static FfiConverterRustBuffer<UpdateWatchedAddressPayload> INSTANCE = new FfiConverterTypeUpdateWatchedAddressPayload();

    public override UpdateWatchedAddressPayload Read(BigEndianStream stream)
    {
        // The tag comes first and selects the variant. For example, tag 1 means the next bytes are
        // read as the ulong issuedAt for a Watch.
        var value = stream.ReadInt();
        switch (value) {
            case 1:
            return new UpdateWatchedAddressPayload.Watch(
                FfiConverterUInt64.INSTANCE.Read(stream)
                );
            case 2:
            return new UpdateWatchedAddressPayload.Seen(
                );
            case 3:
            return new UpdateWatchedAddressPayload.Unwatch(
                FfiConverterUInt64.INSTANCE.Read(stream)
                );
            default:
                // An unrecognised tag throws after only the 4-byte tag has been consumed, leaving
                // the rest of the stream unread.
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeUpdateWatchedAddressPayload.Read()", value));
        }
    }

    public override int AllocationSize(UpdateWatchedAddressPayload value)
    {
        // Size is 4 bytes for the tag plus the size of each field. For example, Seen is just 4,
        // and Watch is 4 plus whatever the UInt64 converter reports for issuedAt.
        switch(value) {
            case UpdateWatchedAddressPayload.Watch(var issuedAt):
                return 4
                + FfiConverterUInt64.INSTANCE.AllocationSize(issuedAt);
            case UpdateWatchedAddressPayload.Seen: 
                return 4;
            case UpdateWatchedAddressPayload.Unwatch(var issuedAt):
                return 4
                + FfiConverterUInt64.INSTANCE.AllocationSize(issuedAt);
            default:
                // Positional and type patterns do not match null, so a null value, or any other
                // subtype of the public base record, lands here and throws.
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeUpdateWatchedAddressPayload.AllocationSize()", value));
        }
    }

    public override void Write(UpdateWatchedAddressPayload value, BigEndianStream stream)
    {
        // Tags written here must stay identical to those Read expects (Watch 1, Seen 2, Unwatch
        // 3). Writing the tag before the field mirrors the order in which Read consumes them.
        switch (value) {
            case UpdateWatchedAddressPayload.Watch(var issuedAt):
                stream.WriteInt(1);
                FfiConverterUInt64.INSTANCE.Write(issuedAt, stream);
                break;
            case UpdateWatchedAddressPayload.Seen:
                stream.WriteInt(2);
                break;
            case UpdateWatchedAddressPayload.Unwatch(var issuedAt):
                stream.WriteInt(3);
                FfiConverterUInt64.INSTANCE.Write(issuedAt, stream);
                break;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeUpdateWatchedAddressPayload.Write()", value));
        }
    }
}








/// <summary>
/// Webhook event kind. The four named variants carry no data, and Unknown carries a string v1 for
/// kinds outside that set.
/// </summary>
public record WebhookEventType : IEquatable<WebhookEventType>
{
    public record LightningReceiveFinished(
    ) : WebhookEventType(), IEquatable<LightningReceiveFinished>;
    public record LightningSendFinished(
    ) : WebhookEventType(), IEquatable<LightningSendFinished>;
    public record CoopExitFinished(
    ) : WebhookEventType(), IEquatable<CoopExitFinished>;
    public record StaticDepositFinished(
    ) : WebhookEventType(), IEquatable<StaticDepositFinished>;
    public record Unknown(
        string v1
    ) : WebhookEventType(), IEquatable<Unknown>;
}

class FfiConverterTypeWebhookEventType: FfiConverterRustBuffer<WebhookEventType> {
    public static FfiConverterRustBuffer<WebhookEventType> INSTANCE = new FfiConverterTypeWebhookEventType();

    public override WebhookEventType Read(BigEndianStream stream)
    {
        // Tags 1 to 4 produce data-free variants, and tag 5 is followed by a string that becomes
        // Unknown's v1.
        var value = stream.ReadInt();
        switch (value) {
            case 1:
            return new WebhookEventType.LightningReceiveFinished(
                );
            case 2:
            return new WebhookEventType.LightningSendFinished(
                );
            case 3:
            return new WebhookEventType.CoopExitFinished(
                );
            case 4:
            return new WebhookEventType.StaticDepositFinished(
                );
            case 5:
            return new WebhookEventType.Unknown(
                FfiConverterString.INSTANCE.Read(stream)
                );
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeWebhookEventType.Read()", value));
        }
    }

    public override int AllocationSize(WebhookEventType value)
    {
        switch(value) {
            case WebhookEventType.LightningReceiveFinished: 
                return 4;
            case WebhookEventType.LightningSendFinished: 
                return 4;
            case WebhookEventType.CoopExitFinished: 
                return 4;
            case WebhookEventType.StaticDepositFinished: 
                return 4;
            case WebhookEventType.Unknown(var v1):
                // Only Unknown adds to the 4-byte tag, by the encoded size of its string as
                // reported by the string converter.
                return 4
                + FfiConverterString.INSTANCE.AllocationSize(v1);
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeWebhookEventType.AllocationSize()", value));
        }
    }

    public override void Write(WebhookEventType value, BigEndianStream stream)
    {
        // Tag numbers and the string that follows tag 5 must match Read's expectations. Changing
        // the order of these cases does not affect the bytes, but changing a tag number would.
        switch (value) {
            case WebhookEventType.LightningReceiveFinished:
                stream.WriteInt(1);
                break;
            case WebhookEventType.LightningSendFinished:
                stream.WriteInt(2);
                break;
            case WebhookEventType.CoopExitFinished:
                stream.WriteInt(3);
                break;
            case WebhookEventType.StaticDepositFinished:
                stream.WriteInt(4);
                break;
            case WebhookEventType.Unknown(var v1):
                stream.WriteInt(5);
                FfiConverterString.INSTANCE.Write(v1, stream);
                break;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeWebhookEventType.Write()", value));
        }
    }
}
