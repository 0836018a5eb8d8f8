/*
 * Defines three records and their converters, which turn each record into a big-endian byte stream
 * and back through the FfiConverterRustBuffer base. Every converter handles its record's fields in
 * one fixed order across Read, AllocationSize and Write. Fields carry no names or tags, so
 * position alone tells them apart. Nullable fields go through the optional converters, and
 * required ones go through the plain byte array or string converters.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bralatra.Sdk.Spark;





/// <summary>
/// Only credentialId is required. The other three fields are nullable and are encoded through the
/// optional converters.
/// </summary>
public record PasskeyCredential(
    byte[] credentialId,
    byte[]? userId,
    byte[]? aaguid,
    bool? backupEligible
);
class FfiConverterTypePasskeyCredential: FfiConverterRustBuffer<PasskeyCredential> {
    public static FfiConverterTypePasskeyCredential INSTANCE = new FfiConverterTypePasskeyCredential();

    /// <summary>
    /// Fields are read in declaration order: credentialId, userId, aaguid, backupEligible. This
    /// must mirror Write exactly, because the stream has no field markers and any reordering would
    /// misread every later field.
    /// </summary>
    public override PasskeyCredential Read(BigEndianStream stream) {
        return new PasskeyCredential(
            credentialId: FfiConverterByteArray.INSTANCE.Read(stream),
            userId: FfiConverterOptionalByteArray.INSTANCE.Read(stream),
            aaguid: FfiConverterOptionalByteArray.INSTANCE.Read(stream),
            backupEligible: FfiConverterOptionalBoolean.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The total is the sum of four field sizes. Each size comes from the same converter that
    /// writes that field, so changing a field's converter here without changing it in Write would
    /// make the two disagree.
    /// </summary>
    public override int AllocationSize(PasskeyCredential value) {
        return (
            FfiConverterByteArray.INSTANCE.AllocationSize(value.credentialId) +
            FfiConverterOptionalByteArray.INSTANCE.AllocationSize(value.userId) +
            FfiConverterOptionalByteArray.INSTANCE.AllocationSize(value.aaguid) +
            FfiConverterOptionalBoolean.INSTANCE.AllocationSize(value.backupEligible)
        );
    }

    /// <summary>
    /// The write order must match Read.
    /// </summary>
    public override void Write(PasskeyCredential value, BigEndianStream stream) {
            FfiConverterByteArray.INSTANCE.Write(value.credentialId, stream);
            FfiConverterOptionalByteArray.INSTANCE.Write(value.userId, stream);
            FfiConverterOptionalByteArray.INSTANCE.Write(value.aaguid, stream);
            FfiConverterOptionalBoolean.INSTANCE.Write(value.backupEligible, stream);
    }
}






/// <summary>
/// Every field defaults to null, so a caller can set any subset, for example only rpId.
/// </summary>
public record PasskeyProviderOptions(
    string? rpId = default,
    string? rpName = default,
    string? userName = default,
    string? userDisplayName = default
);
class FfiConverterTypePasskeyProviderOptions: FfiConverterRustBuffer<PasskeyProviderOptions> {
    public static FfiConverterTypePasskeyProviderOptions INSTANCE = new FfiConverterTypePasskeyProviderOptions();

    /// <summary>
    /// All four fields are optional strings, read in the same order that Write emits them.
    /// </summary>
    public override PasskeyProviderOptions Read(BigEndianStream stream) {
        return new PasskeyProviderOptions(
            rpId: FfiConverterOptionalString.INSTANCE.Read(stream),
            rpName: FfiConverterOptionalString.INSTANCE.Read(stream),
            userName: FfiConverterOptionalString.INSTANCE.Read(stream),
            userDisplayName: FfiConverterOptionalString.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(PasskeyProviderOptions value) {
        return (
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.rpId) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.rpName) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.userName) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.userDisplayName)
        );
    }

    public override void Write(PasskeyProviderOptions value, BigEndianStream stream) {
            FfiConverterOptionalString.INSTANCE.Write(value.rpId, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.rpName, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.userName, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.userDisplayName, stream);
    }
}






/**
 * Payment ID change during pending to completed lifecycle.
 *
 * # Fields
 * - `provisional_payment_id`: The original payment identifier used while the payment was pending.
 *
 * - `final_payment_id`: The permanent payment identifier assigned once the payment completes.
 */
public record PaymentIdUpdate(
    string provisionalPaymentId,
    string finalPaymentId
);
/// <summary>
/// Both ids are required strings, and the provisional id always comes first.
/// </summary>
class FfiConverterTypePaymentIdUpdate: FfiConverterRustBuffer<PaymentIdUpdate> {
    public static FfiConverterTypePaymentIdUpdate INSTANCE = new FfiConverterTypePaymentIdUpdate();

    /// <summary>
    /// Both fields share one converter, so swapping the two Read calls would still decode without
    /// error. It would, however, silently exchange the provisional and final ids.
    /// </summary>
    public override PaymentIdUpdate Read(BigEndianStream stream) {
        return new PaymentIdUpdate(
            provisionalPaymentId: FfiConverterString.INSTANCE.Read(stream),
            finalPaymentId: FfiConverterString.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(PaymentIdUpdate value) {
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.provisionalPaymentId) +
            FfiConverterString.INSTANCE.AllocationSize(value.finalPaymentId)
        );
    }

    /// <summary>
    /// The provisional id is written before the final one, matching Read.
    /// </summary>
    public override void Write(PaymentIdUpdate value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.provisionalPaymentId, stream);
            FfiConverterString.INSTANCE.Write(value.finalPaymentId, stream);
    }
}
