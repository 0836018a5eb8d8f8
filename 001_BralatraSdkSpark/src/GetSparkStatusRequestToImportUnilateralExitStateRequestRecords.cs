/*
 * Defines small immutable records used in Spark SDK requests and signing, and for most of them a
 * converter that turns the record into a big-endian byte stream and back. Each converter keeps
 * Read, AllocationSize and Write over the same fields in the same order. Write emits the fields
 * one after another, Read rebuilds the record by consuming them in that sequence, and
 * AllocationSize adds up the per-field sizes so a buffer can be sized before writing. The encoding
 * of each field comes from the shared INSTANCE of that field type's converter, so a record's
 * layout is just its fields' encodings placed end to end.
 */
namespace Bralatra.Sdk.Spark;





/// <summary>
/// Request whose only field is an optional proxy; a null proxy is valid and is encoded as an absent
/// optional rather than skipped.
/// </summary>
public record GetSparkStatusRequest
{
    private readonly ProxyConfig? _proxy;

    /// <summary>
    /// The init accessor writes the same backing field as the constructor, so a `with` expression
    /// produces a copy with a different proxy and leaves the original unchanged.
    /// </summary>
    public ProxyConfig? proxy { get => _proxy; init => _proxy = value; }
    public GetSparkStatusRequest(
        ProxyConfig? proxy = null) {
            _proxy = proxy;
    }
}

class FfiConverterTypeGetSparkStatusRequest: FfiConverterRustBuffer<GetSparkStatusRequest> {
    /// <summary>
    /// Shared converter instance that callers use instead of constructing their own.
    /// </summary>
    public static FfiConverterTypeGetSparkStatusRequest INSTANCE = new FfiConverterTypeGetSparkStatusRequest();

    /// <summary>
    /// The record adds no tag or length of its own, so the stream must be positioned at the start
    /// of the optional proxy's encoding.
    /// </summary>
    public override GetSparkStatusRequest Read(BigEndianStream stream) {
        return new GetSparkStatusRequest(
                FfiConverterOptionalTypeProxyConfig.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The size is exactly the optional proxy's size because nothing else is written for this
    /// record.
    /// </summary>
    public override int AllocationSize(GetSparkStatusRequest value) {
        return
            FfiConverterOptionalTypeProxyConfig.INSTANCE.AllocationSize(value.proxy);
    }

    public override void Write(GetSparkStatusRequest value, BigEndianStream stream) {
            FfiConverterOptionalTypeProxyConfig.INSTANCE.Write(value.proxy, stream);
    }
}



/// <summary>
/// The constructor stores the caller's array reference, so later changes to that array are visible
/// through the record, and record equality compares the array by reference rather than by its
/// contents.
/// </summary>
public record HashedMessageBytes
{
    private readonly byte[] _bytes;

    public byte[] bytes { get => _bytes; init => _bytes = value; }
    public HashedMessageBytes(
        byte[] bytes) {
            _bytes = bytes;
    }
}

class FfiConverterTypeHashedMessageBytes: FfiConverterRustBuffer<HashedMessageBytes> {
    public static FfiConverterTypeHashedMessageBytes INSTANCE = new FfiConverterTypeHashedMessageBytes();

    public override HashedMessageBytes Read(BigEndianStream stream) {
        return new HashedMessageBytes(
                FfiConverterByteArray.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(HashedMessageBytes value) {
        return
            FfiConverterByteArray.INSTANCE.AllocationSize(value.bytes);
    }

    public override void Write(HashedMessageBytes value, BigEndianStream stream) {
            FfiConverterByteArray.INSTANCE.Write(value.bytes, stream);
    }
}



/// <summary>
/// Pairs a participant identifier with its signing commitments; the identifier is always encoded
/// before the commitments.
/// </summary>
public record IdentifierCommitmentPair
{
    private readonly ExternalIdentifier _identifier;
    private readonly ExternalSigningCommitments _commitment;

    public ExternalIdentifier identifier { get => _identifier; init => _identifier = value; }
    public ExternalSigningCommitments commitment { get => _commitment; init => _commitment = value; }
    public IdentifierCommitmentPair(
        ExternalIdentifier identifier, 
        ExternalSigningCommitments commitment) {
            _identifier = identifier;
            _commitment = commitment;
    }
}

class FfiConverterTypeIdentifierCommitmentPair: FfiConverterRustBuffer<IdentifierCommitmentPair> {
    public static FfiConverterTypeIdentifierCommitmentPair INSTANCE = new FfiConverterTypeIdentifierCommitmentPair();

    /// <summary>
    /// The arguments are evaluated left to right, so the identifier is consumed first, matching
    /// Write; swapping them would make the commitments decoder start on identifier bytes.
    /// </summary>
    public override IdentifierCommitmentPair Read(BigEndianStream stream) {
        return new IdentifierCommitmentPair(
                FfiConverterTypeExternalIdentifier.INSTANCE.Read(stream),
                FfiConverterTypeExternalSigningCommitments.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The total is the two field sizes added together; for example, an identifier needing a bytes
    /// and commitments needing b bytes give a + b, with no extra framing.
    /// </summary>
    public override int AllocationSize(IdentifierCommitmentPair value) {
        return
            FfiConverterTypeExternalIdentifier.INSTANCE.AllocationSize(value.identifier) +
            FfiConverterTypeExternalSigningCommitments.INSTANCE.AllocationSize(value.commitment);
    }

    public override void Write(IdentifierCommitmentPair value, BigEndianStream stream) {
            FfiConverterTypeExternalIdentifier.INSTANCE.Write(value.identifier, stream);
            FfiConverterTypeExternalSigningCommitments.INSTANCE.Write(value.commitment, stream);
    }
}



/// <summary>
/// Pairs an identifier with a public key held as a raw byte array, encoded after the identifier by
/// the byte-array converter.
/// </summary>
public record IdentifierPublicKeyPair
{
    private readonly ExternalIdentifier _identifier;
    private readonly byte[] _publicKey;

    public ExternalIdentifier identifier { get => _identifier; init => _identifier = value; }
    public byte[] publicKey { get => _publicKey; init => _publicKey = value; }
    public IdentifierPublicKeyPair(
        ExternalIdentifier identifier, 
        byte[] publicKey) {
            _identifier = identifier;
            _publicKey = publicKey;
    }
}

class FfiConverterTypeIdentifierPublicKeyPair: FfiConverterRustBuffer<IdentifierPublicKeyPair> {
    public static FfiConverterTypeIdentifierPublicKeyPair INSTANCE = new FfiConverterTypeIdentifierPublicKeyPair();

    /// <summary>
    /// The identifier comes first and the key bytes second, the same order Write uses.
    /// </summary>
    public override IdentifierPublicKeyPair Read(BigEndianStream stream) {
        return new IdentifierPublicKeyPair(
                FfiConverterTypeExternalIdentifier.INSTANCE.Read(stream),
                FfiConverterByteArray.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(IdentifierPublicKeyPair value) {
        return
            FfiConverterTypeExternalIdentifier.INSTANCE.AllocationSize(value.identifier) +
            FfiConverterByteArray.INSTANCE.AllocationSize(value.publicKey);
    }

    public override void Write(IdentifierPublicKeyPair value, BigEndianStream stream) {
            FfiConverterTypeExternalIdentifier.INSTANCE.Write(value.identifier, stream);
            FfiConverterByteArray.INSTANCE.Write(value.publicKey, stream);
    }
}



/// <summary>
/// Pairs an identifier with one FROST signature share; the identifier precedes the share on the
/// wire.
/// </summary>
public record IdentifierSignaturePair
{
    private readonly ExternalIdentifier _identifier;
    private readonly ExternalFrostSignatureShare _signature;

    public ExternalIdentifier identifier { get => _identifier; init => _identifier = value; }
    public ExternalFrostSignatureShare signature { get => _signature; init => _signature = value; }
    public IdentifierSignaturePair(
        ExternalIdentifier identifier, 
        ExternalFrostSignatureShare signature) {
            _identifier = identifier;
            _signature = signature;
    }
}

class FfiConverterTypeIdentifierSignaturePair: FfiConverterRustBuffer<IdentifierSignaturePair> {
    public static FfiConverterTypeIdentifierSignaturePair INSTANCE = new FfiConverterTypeIdentifierSignaturePair();

    /// <summary>
    /// Decodes in the same order as Write below, which keeps each field aligned with its own bytes.
    /// </summary>
    public override IdentifierSignaturePair Read(BigEndianStream stream) {
        return new IdentifierSignaturePair(
                FfiConverterTypeExternalIdentifier.INSTANCE.Read(stream),
                FfiConverterTypeExternalFrostSignatureShare.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(IdentifierSignaturePair value) {
        return
            FfiConverterTypeExternalIdentifier.INSTANCE.AllocationSize(value.identifier) +
            FfiConverterTypeExternalFrostSignatureShare.INSTANCE.AllocationSize(value.signature);
    }

    public override void Write(IdentifierSignaturePair value, BigEndianStream stream) {
            FfiConverterTypeExternalIdentifier.INSTANCE.Write(value.identifier, stream);
            FfiConverterTypeExternalFrostSignatureShare.INSTANCE.Write(value.signature, stream);
    }
}



/// <summary>
/// Request that carries an exit state as a single string, passed through as given without checks in
/// this record.
/// </summary>
public record ImportUnilateralExitStateRequest
{
    private readonly string _exitState;

    public string exitState { get => _exitState; init => _exitState = value; }
    public ImportUnilateralExitStateRequest(
        string exitState) {
            _exitState = exitState;
    }
}
