// The callback interfaces an application implements and hands to the SDK, and the converter that
// passes an ExternalSparkSigner across as a handle.

#nullable enable

using System;
using System.Threading.Tasks;

namespace Bralatra.Sdk.Spark;

/// <summary>
/// An application's signer for the SDK. Every Task-returning member is completed through an
/// asynchronous callback into the native side. IsRemote and SupportsAdaptorV2 return plain bools
/// and are answered synchronously on the caller's thread.
/// </summary>
public interface ExternalSparkSigner {
    Task<PublicKeyBytes> GetIdentityPublicKey();
    Task<PublicKeyBytes> GetPublicKeyForLeaf(ExternalTreeNodeId leafId);
    bool IsRemote();
    bool SupportsAdaptorV2();
    /// <summary>
    /// The index arrives as a plain uint rather than a serialized buffer.
    /// </summary>
    Task<PublicKeyBytes> GetStaticDepositPublicKey(uint index);
    Task<EcdsaSignatureBytes> SignAuthenticationChallenge(byte[] challenge);
    Task<EcdsaSignatureBytes> SignMessage(byte[] message);
    Task<SchnorrSignatureBytes> SignLeafRefundSpend(ExternalTreeNodeId leafId, byte[] sighash);
    Task<ExternalFrostShareResult[]> SignFrost(ExternalFrostJob[] jobs);
    Task<ExternalPreparedTransfer> PrepareTransfer(ExternalPrepareTransferRequest request);
    Task<ExternalPreparedClaim> PrepareClaim(ExternalPrepareClaimRequest request);
    Task<ExternalPreparedLightningReceive> PrepareLightningReceive(ExternalPrepareLightningReceiveRequest request);
    Task<ExternalPreparedStaticDeposit> PrepareStaticDeposit(ExternalPrepareStaticDepositRequest request);
    Task<ExternalStartedStaticDepositRefund> StartStaticDepositRefund(ExternalStartStaticDepositRefundRequest request);
    Task<ExternalFrostSignature> SignStaticDepositRefund(ExternalSignStaticDepositRefundRequest request);
    Task<ExternalStartedWatchtowerExitRecovery> StartWatchtowerExitRecovery(ExternalStartWatchtowerExitRecoveryRequest request);
    Task<ExternalFrostSignature> SignWatchtowerExitRecovery(ExternalSignWatchtowerExitRecoveryRequest request);
    Task<ExternalSignedSparkInvoice> SignSparkInvoice(ExternalSignSparkInvoiceRequest request);
    Task<ExternalPreparedTokenTransaction> PrepareTokenTransaction(ExternalPrepareTokenTransactionRequest request);
    Task<ExternalPreparedStaticDepositClaim> PrepareStaticDepositClaim(ExternalPrepareStaticDepositClaimRequest request);
}

/// <summary>
/// Every operation is keyed by a string path. When these methods are called back from the native
/// side, a thrown SignerException is reported as the declared error, with its variant and v1. Any
/// other exception is reported as an unexpected error carrying only its Message.
/// </summary>
public interface ExternalBralatraSigner {
    Task<PublicKeyBytes> DerivePublicKey(string path);
    Task<EcdsaSignatureBytes> SignEcdsa(MessageBytes message, string path);
    Task<RecoverableEcdsaSignatureBytes> SignEcdsaRecoverable(MessageBytes message, string path);
    Task<byte[]> EncryptEcies(byte[] message, string path);
    Task<byte[]> DecryptEcies(byte[] message, string path);
    Task<SchnorrSignatureBytes> SignHashSchnorr(byte[] hash, string path);
    Task<HashedMessageBytes> HmacSha256(byte[] message, string path);
}

/// <summary>
/// Declares four of the same members as ExternalBralatraSigner, but it is its own interface, not a
/// base of that one. A class must implement each interface separately to be usable as both.
/// </summary>
public interface ExternalSigningSigner {
    Task<PublicKeyBytes> DerivePublicKey(string path);
    Task<EcdsaSignatureBytes> SignEcdsa(MessageBytes message, string path);
    Task<RecoverableEcdsaSignatureBytes> SignEcdsaRecoverable(MessageBytes message, string path);
    Task<SchnorrSignatureBytes> SignHashSchnorr(byte[] hash, string path);
}

/// <summary>
/// Takes the PSBT as raw bytes and returns bytes. No parsing happens on this side.
/// </summary>
public interface CpfpSigner {
    Task<byte[]> SignPsbt(byte[] psbtBytes);
}

public interface PrfProvider {
    Task<DeriveSeedsOutput> DeriveSeeds(DeriveSeedsRequest request);
    Task<bool> IsSupported();
    /// <summary>
    /// Takes two parallel inputs: a list of credential ids to exclude, each a byte array, and a
    /// list of salt strings.
    /// </summary>
    Task<CreatePasskeyOutput> CreatePasskey(byte[][] excludeCredentials, string[] salts);
    Task<DomainAssociation> CheckDomainAssociation();
}

// The native side has no ExternalSparkSigner of its own (no clone, free or method functions), so
// every handle it hands back is one this side lowered: Lift finds that signer in handleMap.
class FfiConverterTypeExternalSparkSigner: FfiConverter<ExternalSparkSigner, IntPtr> {
    /// <summary>
    /// The shared converter instance. Its handleMap holds every signer lowered so far.
    /// </summary>
    public static FfiConverterTypeExternalSparkSigner INSTANCE = new FfiConverterTypeExternalSparkSigner();

    /// <summary>
    /// The static constructor runs on first use of the type, after INSTANCE is initialized. This
    /// means the signer vtable is registered with the native side before any signer can be lowered
    /// through this converter.
    /// </summary>
    static FfiConverterTypeExternalSparkSigner() { UniffiCallbackInterfaceExternalSparkSigner.Register(); }

    /// <summary>
    /// Maps handle numbers to the signer objects they stand for. Lift reads entries and Lower adds
    /// them.
    /// </summary>
    public ConcurrentHandleMap<ExternalSparkSigner> handleMap = new ConcurrentHandleMap<ExternalSparkSigner>();

    /// <summary>
    /// Lowering stores the signer in handleMap and passes only the returned handle number across as
    /// a pointer-sized value.
    /// </summary>
    public override IntPtr Lower(ExternalSparkSigner value) {
        return (IntPtr)handleMap.Insert(value);
    }

    /// <summary>
    /// Looks the handle up without removing it, so the same handle can be lifted again on later
    /// calls.
    /// </summary>
    public override ExternalSparkSigner Lift(IntPtr value) {
        return handleMap.Get((ulong)value);
    }

    /// <summary>
    /// A serialized signer is just its handle, read as an 8-byte long and then looked up.
    /// </summary>
    public override ExternalSparkSigner Read(BigEndianStream stream) {
        return Lift(new IntPtr(stream.ReadLong()));
    }

    /// <summary>
    /// Always 8 bytes: the handle written as one long, whichever signer it names.
    /// </summary>
    public override int AllocationSize(ExternalSparkSigner value) {
        return 8;
    }

    /// <summary>
    /// Writing a signer lowers it first, which adds it to handleMap, and then writes the handle as
    /// a long.
    /// </summary>
    public override void Write(ExternalSparkSigner value, BigEndianStream stream) {
        stream.WriteLong(Lower(value).ToInt64());
    }
}
