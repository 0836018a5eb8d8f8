// Prevent nullable warnings, which Uniffi takes care of for us.
#pragma warning disable 8625

namespace Bralatra.Sdk.Spark {
using System.Numerics;
using System.Runtime.CompilerServices;

/// <summary>
/// Both fields default to null, so callers can omit either one. The optional-string and
/// optional-sequence converters read and write each field, so a null value is a real state that
/// makes the round trip.
/// </summary>
public record RegisterRequest (
    string? label = null, 
    byte[][]? excludeCredentials = null
);

/// <summary>
/// Fields are written back to back with no names or tags. Read, Write and AllocationSize must
/// therefore visit the fields in the same order, and swapping two calls in just one of them would
/// misalign every later byte.
/// </summary>
internal class FfiConverterTypeRegisterRequest: FfiConverterRustBuffer<RegisterRequest> {
    /// <summary>
    /// Other converters and callers reach this class through this one shared instance. The class
    /// keeps no fields, so sharing it holds no per-call state.
    /// </summary>
    public static FfiConverterTypeRegisterRequest INSTANCE = new FfiConverterTypeRegisterRequest();

    /// <summary>
    /// Reads label first and then excludeCredentials, the same order that Write uses below.
    /// </summary>
    public override RegisterRequest Read(BigEndianStream stream) {
        return new RegisterRequest(
            label: FfiConverterOptionalString.INSTANCE.Read(stream),
            excludeCredentials: FfiConverterOptionalSequenceByteArray.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Adds up the size of each field as its own converter measures it. The total must match what
    /// Write emits, so a field added to Write must also be added here.
    /// </summary>
    public override int AllocationSize(RegisterRequest value) {
        return 
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.label) +
            FfiConverterOptionalSequenceByteArray.INSTANCE.AllocationSize(value.excludeCredentials);
    }

    public override void Write(RegisterRequest value, BigEndianStream stream) {
        FfiConverterOptionalString.INSTANCE.Write(value.label, stream);
        FfiConverterOptionalSequenceByteArray.INSTANCE.Write(value.excludeCredentials, stream);
    }
}



/// <summary>
/// Wallet is required and non-nullable, while credential may be null and goes through the optional
/// converter.
/// </summary>
public record RegisterResponse (
    Wallet wallet, 
    PasskeyCredential? credential
);

internal class FfiConverterTypeRegisterResponse: FfiConverterRustBuffer<RegisterResponse> {
    public static FfiConverterTypeRegisterResponse INSTANCE = new FfiConverterTypeRegisterResponse();

    /// <summary>
    /// Decodes wallet before credential, the same order Write uses. The optional converter is what
    /// lets credential come back as null.
    /// </summary>
    public override RegisterResponse Read(BigEndianStream stream) {
        return new RegisterResponse(
            wallet: FfiConverterTypeWallet.INSTANCE.Read(stream),
            credential: FfiConverterOptionalTypePasskeyCredential.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(RegisterResponse value) {
        return 
            FfiConverterTypeWallet.INSTANCE.AllocationSize(value.wallet) +
            FfiConverterOptionalTypePasskeyCredential.INSTANCE.AllocationSize(value.credential);
    }

    public override void Write(RegisterResponse value, BigEndianStream stream) {
        FfiConverterTypeWallet.INSTANCE.Write(value.wallet, stream);
        FfiConverterOptionalTypePasskeyCredential.INSTANCE.Write(value.credential, stream);
    }
}



/// <summary>
/// All three fields are non-nullable and use the plain string and sequence converters. Unlike the
/// optional converters above, these have no way to encode null.
/// </summary>
public record RegisterWebhookRequest (
    string url, 
    string secret, 
    WebhookEventType[] eventTypes
);

internal class FfiConverterTypeRegisterWebhookRequest: FfiConverterRustBuffer<RegisterWebhookRequest> {
    public static FfiConverterTypeRegisterWebhookRequest INSTANCE = new FfiConverterTypeRegisterWebhookRequest();

    public override RegisterWebhookRequest Read(BigEndianStream stream) {
        return new RegisterWebhookRequest(
            url: FfiConverterString.INSTANCE.Read(stream),
            secret: FfiConverterString.INSTANCE.Read(stream),
            eventTypes: FfiConverterSequenceTypeWebhookEventType.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The size is the sum of the two string sizes plus the event-type sequence. This matches the
    /// three values Write emits.
    /// </summary>
    public override int AllocationSize(RegisterWebhookRequest value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.url) +
            FfiConverterString.INSTANCE.AllocationSize(value.secret) +
            FfiConverterSequenceTypeWebhookEventType.INSTANCE.AllocationSize(value.eventTypes);
    }

    /// <summary>
    /// Writes url, then secret, then eventTypes. Read consumes them in exactly this order.
    /// </summary>
    public override void Write(RegisterWebhookRequest value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.url, stream);
        FfiConverterString.INSTANCE.Write(value.secret, stream);
        FfiConverterSequenceTypeWebhookEventType.INSTANCE.Write(value.eventTypes, stream);
    }
}



/// <summary>
/// Holds a single required string identifier.
/// </summary>
public record RegisterWebhookResponse (
    string webhookId
);

internal class FfiConverterTypeRegisterWebhookResponse: FfiConverterRustBuffer<RegisterWebhookResponse> {
    public static FfiConverterTypeRegisterWebhookResponse INSTANCE = new FfiConverterTypeRegisterWebhookResponse();

    /// <summary>
    /// With only one field there is no ordering to keep. Read and Write still have to use the same
    /// string converter.
    /// </summary>
    public override RegisterWebhookResponse Read(BigEndianStream stream) {
        return new RegisterWebhookResponse(
            webhookId: FfiConverterString.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(RegisterWebhookResponse value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.webhookId);
    }

    public override void Write(RegisterWebhookResponse value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.webhookId, stream);
    }
}



/// <summary>
/// The amount is a BigInteger and crosses the boundary through FfiConverterTypeu128. The token
/// identifier is optional and may be null.
/// </summary>
public record ResolvedBatchRecipient (
    BatchDestination destination, 
    BigInteger amount, 
    string? tokenIdentifier
);

internal class FfiConverterTypeResolvedBatchRecipient: FfiConverterRustBuffer<ResolvedBatchRecipient> {
    public static FfiConverterTypeResolvedBatchRecipient INSTANCE = new FfiConverterTypeResolvedBatchRecipient();

    /// <summary>
    /// Reads destination, then amount, then tokenIdentifier, matching Write and AllocationSize.
    /// </summary>
    public override ResolvedBatchRecipient Read(BigEndianStream stream) {
        return new ResolvedBatchRecipient(
            destination: FfiConverterTypeBatchDestination.INSTANCE.Read(stream),
            amount: FfiConverterTypeu128.INSTANCE.Read(stream),
            tokenIdentifier: FfiConverterOptionalString.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Each field's size comes from the converter that also writes it, so the total stays
    /// consistent with Write.
    /// </summary>
    public override int AllocationSize(ResolvedBatchRecipient value) {
        return 
            FfiConverterTypeBatchDestination.INSTANCE.AllocationSize(value.destination) +
            FfiConverterTypeu128.INSTANCE.AllocationSize(value.amount) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.tokenIdentifier);
    }

    /// <summary>
    /// Keeps the field order that Read expects. The amount is written through the same u128
    /// converter that Read uses.
    /// </summary>
    public override void Write(ResolvedBatchRecipient value, BigEndianStream stream) {
        FfiConverterTypeBatchDestination.INSTANCE.Write(value.destination, stream);
        FfiConverterTypeu128.INSTANCE.Write(value.amount, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.tokenIdentifier, stream);
    }
}



/// <summary>
/// Carries one required allowance identifier string.
/// </summary>
public record RevokeTokenAllowanceRequest (
    string allowanceId
);

}
