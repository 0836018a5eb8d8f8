namespace Bralatra.Sdk.Spark;


/// <summary>
/// Converts SetupWalletRequest to and from its buffer form. One shared INSTANCE is enough because
/// the converter holds no state.
/// </summary>
class FfiConverterTypeSetupWalletRequest: FfiConverterRustBuffer<SetupWalletRequest> {
    public static FfiConverterTypeSetupWalletRequest INSTANCE = new FfiConverterTypeSetupWalletRequest();

    public override SetupWalletRequest Read(BigEndianStream stream) {
        return new SetupWalletRequest(
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterBoolean.INSTANCE.Read(stream),
            FfiConverterSequenceByteArray.INSTANCE.Read(stream),
            FfiConverterOptionalBoolean.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The sum must match exactly what Write emits for the same value, field by field.
    /// </summary>
    public override int AllocationSize(SetupWalletRequest value) {
        return (
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.label) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.publishLabel) +
            FfiConverterSequenceByteArray.INSTANCE.AllocationSize(value.allowCredentials) +
            FfiConverterOptionalBoolean.INSTANCE.AllocationSize(value.preferImmediatelyAvailableCredentials)
        );
    }

    /// <summary>
    /// Fields go out in declaration order. Read and AllocationSize follow the same order, and the
    /// stream carries no field tags, so reordering any one of the three breaks decoding on the
    /// other side.
    /// </summary>
    public override void Write(SetupWalletRequest value, BigEndianStream stream) {
        FfiConverterOptionalString.INSTANCE.Write(value.label, stream);
        FfiConverterBoolean.INSTANCE.Write(value.publishLabel, stream);
        // allowCredentials uses the non-optional sequence converter here, while SignInRequest uses
        // the optional one, so this request has no null form for the list on the wire.
        FfiConverterSequenceByteArray.INSTANCE.Write(value.allowCredentials, stream);
        FfiConverterOptionalBoolean.INSTANCE.Write(value.preferImmediatelyAvailableCredentials, stream);
    }
}


/**
 * Request parameters for WebAuthn sign-in.
 *
 * This struct bundles discovery parameters together to stay within the
 * UniFFI limit (max 8 function arguments).
 */
public record SignInRequest (
    /**
     * Optional PRF salt (defaults to "Default Spark Identity" if None)
     */
    string? label = null, 
    /**
     * Optional user-supplied credential IDs to include in the allow list.
     */
    byte[][]? allowCredentials = null, 
    /**
     * Optional hint about authenticator availability.
     * None = no hint (default browser behavior)
     * Some(true) = prefer immediately available credentials
     * Some(false) = explicitly allow all transport options including hybrid
     */
    bool? preferImmediatelyAvailableCredentials = null
) {
}

class FfiConverterTypeSignInRequest: FfiConverterRustBuffer<SignInRequest> {
    public static FfiConverterTypeSignInRequest INSTANCE = new FfiConverterTypeSignInRequest();

    /// <summary>
    /// The fields are read in the order Write emits them: label, then credentials, then the
    /// availability hint.
    /// </summary>
    public override SignInRequest Read(BigEndianStream stream) {
        return new SignInRequest(
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalSequenceByteArray.INSTANCE.Read(stream),
            FfiConverterOptionalBoolean.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(SignInRequest value) {
        return (
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.label) +
            FfiConverterOptionalSequenceByteArray.INSTANCE.AllocationSize(value.allowCredentials) +
            FfiConverterOptionalBoolean.INSTANCE.AllocationSize(value.preferImmediatelyAvailableCredentials)
        );
    }

    public override void Write(SignInRequest value, BigEndianStream stream) {
        FfiConverterOptionalString.INSTANCE.Write(value.label, stream);
        FfiConverterOptionalSequenceByteArray.INSTANCE.Write(value.allowCredentials, stream);
        FfiConverterOptionalBoolean.INSTANCE.Write(value.preferImmediatelyAvailableCredentials, stream);
    }
}


/**
 * Response from a passkey sign-in operation.
 *
 * Contains both the derived wallet and the credential metadata returned
 * by the authenticator. The credential can be persisted alongside the
 * wallet to avoid re-prompting the user when rebuilding derivation paths
 * inside the SDK.
 */
public record SignInResponse (
    /**
     * The derived wallet for the passkey
     */
    Wallet wallet, 
    /**
     * Discovered Bralatra labels associated with the passkey via Nostr
     */
    string[] labels, 
    /**
     * Passkey credential returned by the authenticator, when available
     */
    PasskeyCredential? credential
) {
}

class FfiConverterTypeSignInResponse: FfiConverterRustBuffer<SignInResponse> {
    public static FfiConverterTypeSignInResponse INSTANCE = new FfiConverterTypeSignInResponse();

    /// <summary>
    /// The wallet comes first, then the labels, then the optional credential. The native core must
    /// emit them in this order.
    /// </summary>
    public override SignInResponse Read(BigEndianStream stream) {
        return new SignInResponse(
            FfiConverterTypeWallet.INSTANCE.Read(stream),
            FfiConverterSequenceString.INSTANCE.Read(stream),
            FfiConverterOptionalTypePasskeyCredential.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The wallet, labels and credential sizes are added in the same order Write uses, so the total
    /// covers every byte written.
    /// </summary>
    public override int AllocationSize(SignInResponse value) {
        return (
            FfiConverterTypeWallet.INSTANCE.AllocationSize(value.wallet) +
            FfiConverterSequenceString.INSTANCE.AllocationSize(value.labels) +
            FfiConverterOptionalTypePasskeyCredential.INSTANCE.AllocationSize(value.credential)
        );
    }

    public override void Write(SignInResponse value, BigEndianStream stream) {
        FfiConverterTypeWallet.INSTANCE.Write(value.wallet, stream);
        FfiConverterSequenceString.INSTANCE.Write(value.labels, stream);
        // A null credential is written in the optional's absent form, so Read gives back null
        // rather than an empty credential.
        FfiConverterOptionalTypePasskeyCredential.INSTANCE.Write(value.credential, stream);
    }
}

public record SignedTransferPackage (
    UnsignedTransferPackage unsigned, 
    TransferSignature signature
) {
}

class FfiConverterTypeSignedTransferPackage: FfiConverterRustBuffer<SignedTransferPackage> {
    public static FfiConverterTypeSignedTransferPackage INSTANCE = new FfiConverterTypeSignedTransferPackage();

    public override SignedTransferPackage Read(BigEndianStream stream) {
        return new SignedTransferPackage(
            FfiConverterTypeUnsignedTransferPackage.INSTANCE.Read(stream),
            FfiConverterTypeTransferSignature.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(SignedTransferPackage value) {
        return (
            FfiConverterTypeUnsignedTransferPackage.INSTANCE.AllocationSize(value.unsigned) +
            FfiConverterTypeTransferSignature.INSTANCE.AllocationSize(value.signature)
        );
    }

    /// <summary>
    /// The unsigned package is written before its signature, and Read expects the same order.
    /// </summary>
    public override void Write(SignedTransferPackage value, BigEndianStream stream) {
        FfiConverterTypeUnsignedTransferPackage.INSTANCE.Write(value.unsigned, stream);
        FfiConverterTypeTransferSignature.INSTANCE.Write(value.signature, stream);
    }
}

/**
 * Container for signing-only external signers.
 *
 * Used when you need to create a `SparkWallet` with external signers that
 * are bound to sign specific subtrees and you don't want to specify a new one for every
 * output in the `SparkWallet.transfer` call.
 */

public record SigningOnlyExternalSigners (
    ExternalSigningSigner bralatraSigner, 
    ExternalSparkSigner sparkSigner
) : System.IDisposable {
    /// <summary>
    /// Releases both signers together. A copy made with a with-expression shares the same signer
    /// objects, so no copy may use them after this call.
    /// </summary>
    public void Dispose() {
        FFIObjectUtil.DisposeAll(
            bralatraSigner,
            sparkSigner
        );
    }
}

class FfiConverterTypeSigningOnlyExternalSigners: FfiConverterRustBuffer<SigningOnlyExternalSigners> {
    public static FfiConverterTypeSigningOnlyExternalSigners INSTANCE = new FfiConverterTypeSigningOnlyExternalSigners();

    /// <summary>
    /// The returned record holds the signers read here, and disposing it releases both of them.
    /// </summary>
    public override SigningOnlyExternalSigners Read(BigEndianStream stream) {
        return new SigningOnlyExternalSigners(
            FfiConverterTypeExternalSigningSigner.INSTANCE.Read(stream),
            FfiConverterTypeExternalSparkSigner.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(SigningOnlyExternalSigners value) {
        return (
            FfiConverterTypeExternalSigningSigner.INSTANCE.AllocationSize(value.bralatraSigner) +
            FfiConverterTypeExternalSparkSigner.INSTANCE.AllocationSize(value.sparkSigner)
        );
    }

    public override void Write(SigningOnlyExternalSigners value, BigEndianStream stream) {
        FfiConverterTypeExternalSigningSigner.INSTANCE.Write(value.bralatraSigner, stream);
        FfiConverterTypeExternalSparkSigner.INSTANCE.Write(value.sparkSigner, stream);
    }
}
