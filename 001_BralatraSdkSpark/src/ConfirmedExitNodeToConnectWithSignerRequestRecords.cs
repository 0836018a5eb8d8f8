/*
 * Defines records passed across a foreign-function boundary, and for three of them, converters
 * that move each record into and out of a big-endian byte stream. Each converter reads, sizes and
 * writes the record's fields in declaration order. Every field is handed to another converter's
 * shared INSTANCE. The three methods must list the fields in the same order, or bytes written will
 * not read back correctly. The signer request record has no converter here; instead it releases
 * its members when disposed.
 */
using System;
using System.Buffers;

namespace Bralatra.Sdk.Spark {
public record ConfirmedExitNode(
    string nodeId, 
    ExitNodeConfirmation confirmedBy, 
    uint? blockHeight
) {
}
/// <summary>
/// Serializes ConfirmedExitNode as a string, then a confirmation, then an optional 32-bit block
/// height.
/// </summary>
class FfiConverterTypeConfirmedExitNode: FfiConverterRustBuffer<ConfirmedExitNode> {
    /// <summary>
    /// Shared singleton used wherever this type is nested; it keeps no per-call state.
    /// </summary>
    public static FfiConverterTypeConfirmedExitNode INSTANCE = new FfiConverterTypeConfirmedExitNode();

    /// <summary>
    /// Fields are consumed in record order, and reordering these calls would assign bytes to the
    /// wrong fields.
    /// </summary>
    public override ConfirmedExitNode Read(BigEndianStream stream) {
        return new ConfirmedExitNode(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterTypeExitNodeConfirmation.INSTANCE.Read(stream),
            FfiConverterOptionalUInt32.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The total is the sum of each field's own size, so a null blockHeight costs only what the
    /// optional converter charges for an absent value.
    /// </summary>
    public override int AllocationSize(ConfirmedExitNode value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.nodeId) +
            FfiConverterTypeExitNodeConfirmation.INSTANCE.AllocationSize(value.confirmedBy) +
            FfiConverterOptionalUInt32.INSTANCE.AllocationSize(value.blockHeight);
    }

    /// <summary>
    /// Must write in exactly the order Read consumes.
    /// </summary>
    public override void Write(ConfirmedExitNode value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.nodeId, stream);
            FfiConverterTypeExitNodeConfirmation.INSTANCE.Write(value.confirmedBy, stream);
            FfiConverterOptionalUInt32.INSTANCE.Write(value.blockHeight, stream);
    }
}






/// <summary>
/// Every member defaults to null, so a parameterless construction is valid and serializes each
/// field as an absent optional.
/// </summary>
public record ConnectWithPasskeyRequest(
    string? label = null, 
    byte[][]? allowCredentials = null, 
    byte[][]? excludeCredentials = null
) {
}
class FfiConverterTypeConnectWithPasskeyRequest: FfiConverterRustBuffer<ConnectWithPasskeyRequest> {
    public static FfiConverterTypeConnectWithPasskeyRequest INSTANCE = new FfiConverterTypeConnectWithPasskeyRequest();

    /// <summary>
    /// Both credential lists use the same converter, so only their position separates
    /// allowCredentials from excludeCredentials.
    /// </summary>
    public override ConnectWithPasskeyRequest Read(BigEndianStream stream) {
        return new ConnectWithPasskeyRequest(
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalSequenceByteArray.INSTANCE.Read(stream),
            FfiConverterOptionalSequenceByteArray.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(ConnectWithPasskeyRequest value) {
        return 
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.label) +
            FfiConverterOptionalSequenceByteArray.INSTANCE.AllocationSize(value.allowCredentials) +
            FfiConverterOptionalSequenceByteArray.INSTANCE.AllocationSize(value.excludeCredentials);
    }

    public override void Write(ConnectWithPasskeyRequest value, BigEndianStream stream) {
            FfiConverterOptionalString.INSTANCE.Write(value.label, stream);
            FfiConverterOptionalSequenceByteArray.INSTANCE.Write(value.allowCredentials, stream);
            FfiConverterOptionalSequenceByteArray.INSTANCE.Write(value.excludeCredentials, stream);
    }
}






public record ConnectWithPasskeyResponse(
    Wallet wallet, 
    PasskeyCredential? credential, 
    string[] labels
) {
}
class FfiConverterTypeConnectWithPasskeyResponse: FfiConverterRustBuffer<ConnectWithPasskeyResponse> {
    public static FfiConverterTypeConnectWithPasskeyResponse INSTANCE = new FfiConverterTypeConnectWithPasskeyResponse();

    /// <summary>
    /// credential is optional, while labels is a required sequence that may still be empty.
    /// </summary>
    public override ConnectWithPasskeyResponse Read(BigEndianStream stream) {
        return new ConnectWithPasskeyResponse(
            FfiConverterTypeWallet.INSTANCE.Read(stream),
            FfiConverterOptionalTypePasskeyCredential.INSTANCE.Read(stream),
            FfiConverterSequenceString.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(ConnectWithPasskeyResponse value) {
        return 
            FfiConverterTypeWallet.INSTANCE.AllocationSize(value.wallet) +
            FfiConverterOptionalTypePasskeyCredential.INSTANCE.AllocationSize(value.credential) +
            FfiConverterSequenceString.INSTANCE.AllocationSize(value.labels);
    }

    public override void Write(ConnectWithPasskeyResponse value, BigEndianStream stream) {
            FfiConverterTypeWallet.INSTANCE.Write(value.wallet, stream);
            FfiConverterOptionalTypePasskeyCredential.INSTANCE.Write(value.credential, stream);
            FfiConverterSequenceString.INSTANCE.Write(value.labels, stream);
    }
}






/// <summary>
/// Holds config, two external signer objects and a storage path; no stream converter for it appears
/// here.
/// </summary>
public record ConnectWithSignerRequest(
    Config config, 
    ExternalBralatraSigner bralatraSigner, 
    ExternalSparkSigner sparkSigner, 
    string storageDir
) :IDisposable {
    /// <summary>
    /// Passes every member, including the string storageDir, to FFIObjectUtil.DisposeAll, so what
    /// happens to each one depends on that helper.
    /// </summary>
    public void Dispose() {
        FFIObjectUtil.DisposeAll(config, bralatraSigner, sparkSigner, storageDir);
    }
}
}
