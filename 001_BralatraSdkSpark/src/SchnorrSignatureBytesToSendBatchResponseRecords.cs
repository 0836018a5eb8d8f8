/*
 * Defines several small SDK records and, for each one, a converter derived from
 * FfiConverterRustBuffer that reads it from or writes it to a BigEndianStream. Each converter
 * hands every field to that field's own converter singleton. In every converter, Read, Write and
 * AllocationSize visit the same fields in the same order, so a record's byte layout is its fields
 * laid end to end in declaration order. AllocationSize sums the per-field sizes, which lets a
 * caller size a buffer before Write fills it. The converters keep no state of their own and are
 * reached through their static INSTANCE fields.
 */
using System.Runtime.CompilerServices;



namespace Bralatra.Sdk.Spark;

internal class FfiConverterTypeRevokeTokenAllowanceRequest: FfiConverterRustBuffer<RevokeTokenAllowanceRequest> {
    /// <summary>
    /// This is the shared instance that callers and enclosing converters use; the class has no
    /// fields, so one instance serves every call.
    /// </summary>
    public static FfiConverterTypeRevokeTokenAllowanceRequest INSTANCE = new FfiConverterTypeRevokeTokenAllowanceRequest();

    /// <summary>
    /// The encoding is the allowance id string and nothing else, so decoding that one string
    /// rebuilds the whole request.
    /// </summary>
    public override RevokeTokenAllowanceRequest Read(BigEndianStream stream) {
        return new RevokeTokenAllowanceRequest(FfiConverterString.INSTANCE.Read(stream));
    }

    public override int AllocationSize(RevokeTokenAllowanceRequest value) {
        return FfiConverterString.INSTANCE.AllocationSize(value.allowanceId);
    }

    public override void Write(RevokeTokenAllowanceRequest value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.allowanceId, stream);
    }
}



/// <summary>
/// Wraps a raw signature byte array with no other fields, so its converter passes the array
/// straight to the byte-array converter.
/// </summary>
public record SchnorrSignatureBytes (
    byte[] bytes
) {
}

internal class FfiConverterTypeSchnorrSignatureBytes: FfiConverterRustBuffer<SchnorrSignatureBytes> {
    public static FfiConverterTypeSchnorrSignatureBytes INSTANCE = new FfiConverterTypeSchnorrSignatureBytes();

    public override SchnorrSignatureBytes Read(BigEndianStream stream) {
        return new SchnorrSignatureBytes(
            FfiConverterByteArray.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(SchnorrSignatureBytes value) {
        return 
            FfiConverterByteArray.INSTANCE.AllocationSize(value.bytes);
    }

    public override void Write(SchnorrSignatureBytes value, BigEndianStream stream) {
            FfiConverterByteArray.INSTANCE.Write(value.bytes, stream);
    }
}



public record SdkContextConfig (
    Network network, 
    string? apiKey = null, 
    uint? connectionsPerOperator = null, 
    ProxyConfig? proxy = null, 
    StorageBackend? storage = null
) : System.IDisposable
 {
    /// <summary>
    /// Collects all five fields, including the null ones and the plain string and number, into one
    /// array and leaves it to FFIObjectUtil.DisposeAll to decide what each entry needs.
    /// </summary>
    public void Dispose() {
        FFIObjectUtil.DisposeAll(new object?[]{network, apiKey, connectionsPerOperator, proxy, storage});
    }
}

internal class FfiConverterTypeSdkContextConfig: FfiConverterRustBuffer<SdkContextConfig> {
    public static FfiConverterTypeSdkContextConfig INSTANCE = new FfiConverterTypeSdkContextConfig();

    /// <summary>
    /// C# evaluates constructor arguments left to right, so fields come off the stream as network,
    /// apiKey, connectionsPerOperator, proxy, then storage, the same order Write uses.
    /// </summary>
    public override SdkContextConfig Read(BigEndianStream stream) {
        return new SdkContextConfig(
            FfiConverterTypeNetwork.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalUInt32.INSTANCE.Read(stream),
            FfiConverterOptionalTypeProxyConfig.INSTANCE.Read(stream),
            FfiConverterOptionalTypeStorageBackend.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Gives the sum of the five field sizes; null optional fields go to their optional converters
    /// unchanged, with no null checks here.
    /// </summary>
    public override int AllocationSize(SdkContextConfig value) {
        return 
            FfiConverterTypeNetwork.INSTANCE.AllocationSize(value.network) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.apiKey) +
            FfiConverterOptionalUInt32.INSTANCE.AllocationSize(value.connectionsPerOperator) +
            FfiConverterOptionalTypeProxyConfig.INSTANCE.AllocationSize(value.proxy) +
            FfiConverterOptionalTypeStorageBackend.INSTANCE.AllocationSize(value.storage);
    }

    /// <summary>
    /// The field order must match Read exactly; reordering only one side would make each field be
    /// decoded by another field's converter.
    /// </summary>
    public override void Write(SdkContextConfig value, BigEndianStream stream) {
            FfiConverterTypeNetwork.INSTANCE.Write(value.network, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.apiKey, stream);
            FfiConverterOptionalUInt32.INSTANCE.Write(value.connectionsPerOperator, stream);
            FfiConverterOptionalTypeProxyConfig.INSTANCE.Write(value.proxy, stream);
            FfiConverterOptionalTypeStorageBackend.INSTANCE.Write(value.storage, stream);
    }
}



/// <summary>
/// Has the same shape and encoding as SchnorrSignatureBytes, a single byte array that makes up the
/// whole encoding.
/// </summary>
public record SecretBytes (
    byte[] bytes
) {
}

internal class FfiConverterTypeSecretBytes: FfiConverterRustBuffer<SecretBytes> {
    public static FfiConverterTypeSecretBytes INSTANCE = new FfiConverterTypeSecretBytes();

    public override SecretBytes Read(BigEndianStream stream) {
        return new SecretBytes(
            FfiConverterByteArray.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(SecretBytes value) {
        return 
            FfiConverterByteArray.INSTANCE.AllocationSize(value.bytes);
    }

    public override void Write(SecretBytes value, BigEndianStream stream) {
            FfiConverterByteArray.INSTANCE.Write(value.bytes, stream);
    }
}



/// <summary>
/// Carries a whole PrepareSendBatchResponse as its only field, so its bytes are exactly that nested
/// response's encoding.
/// </summary>
public record SendBatchRequest (
    PrepareSendBatchResponse prepareResponse
) {
}

internal class FfiConverterTypeSendBatchRequest: FfiConverterRustBuffer<SendBatchRequest> {
    public static FfiConverterTypeSendBatchRequest INSTANCE = new FfiConverterTypeSendBatchRequest();

    /// <summary>
    /// Decoding is delegated entirely to the PrepareSendBatchResponse converter, with no framing of
    /// its own around the nested value.
    /// </summary>
    public override SendBatchRequest Read(BigEndianStream stream) {
        return new SendBatchRequest(
            FfiConverterTypePrepareSendBatchResponse.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(SendBatchRequest value) {
        return 
            FfiConverterTypePrepareSendBatchResponse.INSTANCE.AllocationSize(value.prepareResponse);
    }

    public override void Write(SendBatchRequest value, BigEndianStream stream) {
            FfiConverterTypePrepareSendBatchResponse.INSTANCE.Write(value.prepareResponse, stream);
    }
}



public record SendBatchResponse (
    Payment[] payments
) {
}

internal class FfiConverterTypeSendBatchResponse: FfiConverterRustBuffer<SendBatchResponse> {
    public static FfiConverterTypeSendBatchResponse INSTANCE = new FfiConverterTypeSendBatchResponse();

    /// <summary>
    /// The whole payments array, however many entries it holds, is read by the sequence converter;
    /// this class adds nothing around it.
    /// </summary>
    public override SendBatchResponse Read(BigEndianStream stream) {
        return new SendBatchResponse(
            FfiConverterSequenceTypePayment.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(SendBatchResponse value) {
        return 
            FfiConverterSequenceTypePayment.INSTANCE.AllocationSize(value.payments);
    }

    /// <summary>
    /// Mirrors Read by handing the full array to the same sequence converter whose size
    /// AllocationSize reports.
    /// </summary>
    public override void Write(SendBatchResponse value, BigEndianStream stream) {
            FfiConverterSequenceTypePayment.INSTANCE.Write(value.payments, stream);
    }
}
