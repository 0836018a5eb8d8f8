/*
 * Defines immutable request and response records and, for each one, a converter that moves it
 * across the native boundary as a big-endian byte buffer. Each record writes out by hand the
 * members a C# record normally generates: a type-based equality contract, value equality, hashing,
 * a printed form, a copy constructor for with-expressions, and deconstruction. Each converter's
 * Read, AllocationSize and Write hand every field, in declaration order, to the converter for that
 * field's type. Because Write and Read use the same order, Read can rebuild a value from the bytes
 * Write produced, and AllocationSize sums the per-field sizes so a buffer can be sized before
 * writing.
 */
using System.Collections.Generic;
using System.Text;

namespace Bralatra.Sdk.Spark {


/// <summary>
/// Record holding a single PrepareSendBatchResponse; two instances are equal when they have the
/// same runtime type and their responses compare equal under that type's default comparer.
/// </summary>
public record BuildUnsignedBatchPackageRequest: System.IEquatable<BuildUnsignedBatchPackageRequest> {
    private readonly Bralatra.Sdk.Spark.PrepareSendBatchResponse _prepareResponse;
    public BuildUnsignedBatchPackageRequest(Bralatra.Sdk.Spark.PrepareSendBatchResponse @prepareResponse)
    {
        this._prepareResponse = @prepareResponse;
    }
    /// <summary>
    /// Returns the exact declared type. Equals compares this value on both sides, so an instance of
    /// a derived record never equals a base instance even when the shared fields match.
    /// </summary>
    protected virtual System.Type EqualityContract {
        get {
            return typeof(BuildUnsignedBatchPackageRequest);
        }
    }

    public Bralatra.Sdk.Spark.PrepareSendBatchResponse @prepareResponse {
        get {
            return this._prepareResponse;
        }

        init {
            this._prepareResponse = value;
        }
    }

    /// <summary>
    /// Produces "BuildUnsignedBatchPackageRequest { prepareResponse = X }", where X is the nested
    /// response's own ToString. The space before the closing brace is added only when PrintMembers
    /// reports that it wrote something.
    /// </summary>
    public override string ToString() {
        StringBuilder sb = new StringBuilder();
        sb.Append("BuildUnsignedBatchPackageRequest");
        sb.Append(" { ");
        if (PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    /// <summary>
    /// EnsureSufficientExecutionStack throws InsufficientExecutionStackException when little stack
    /// remains. Deeply nested values then fail with that exception while printing instead of
    /// overflowing the stack. Returning true tells ToString that members were written.
    /// </summary>
    protected virtual bool PrintMembers(StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("prepareResponse = ");
        // StringBuilder.Append(object) calls the value's ToString; a null value appends nothing,
        // so only the label would remain.
        builder.Append(@prepareResponse);
        return true;
    }

    /// <summary>
    /// Starts from the hash of the equality contract, multiplies it by a fixed constant, and adds
    /// the field's hash. It uses the same default comparer as Equals, so records that compare equal
    /// always produce equal hashes.
    /// </summary>
    public override int GetHashCode() {
        return EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<Bralatra.Sdk.Spark.PrepareSendBatchResponse>.Default.GetHashCode(_prepareResponse);
    }

    /// <summary>
    /// The reference check returns early for the same instance. Otherwise a null other is rejected,
    /// then the contract types are compared, and only then the field.
    /// </summary>
    public virtual bool Equals(BuildUnsignedBatchPackageRequest? other) {
        return (ReferenceEquals(this, other) || (other is not null && this.EqualityContract == other.EqualityContract && EqualityComparer<Bralatra.Sdk.Spark.PrepareSendBatchResponse>.Default.Equals(_prepareResponse, other._prepareResponse)));
    }

    /// <summary>
    /// Copy constructor used by with-expressions: it assigns the field as stored and does not
    /// deep-clone it, so a copy refers to the same nested value that the original held.
    /// </summary>
    protected BuildUnsignedBatchPackageRequest(BuildUnsignedBatchPackageRequest original) {
        this._prepareResponse = original._prepareResponse;
    }


    /// <summary>
    /// Lets callers write `var (r) = request;`; the value comes from the public property, not from
    /// a fresh copy.
    /// </summary>
    public void Deconstruct(out Bralatra.Sdk.Spark.PrepareSendBatchResponse @prepareResponse) {
        @prepareResponse = this.@prepareResponse;
    }
}

/// <summary>
/// Serializer for BuildUnsignedBatchPackageRequest. Its byte layout is exactly the layout of the
/// nested PrepareSendBatchResponse, with no header or length prefix of its own.
/// </summary>
class FfiConverterTypeBuildUnsignedBatchPackageRequest: FfiConverterRustBuffer<BuildUnsignedBatchPackageRequest> {
    /// <summary>
    /// Shared converter instance that the generated code reaches through this static field instead
    /// of creating new converters.
    /// </summary>
    public static FfiConverterTypeBuildUnsignedBatchPackageRequest INSTANCE = new FfiConverterTypeBuildUnsignedBatchPackageRequest();

    /// <summary>
    /// Reads the nested response from the stream's current position and advances the stream past
    /// it. Nothing else is consumed.
    /// </summary>
    public override BuildUnsignedBatchPackageRequest Read(BigEndianStream stream) {
        return new BuildUnsignedBatchPackageRequest(
            FfiConverterTypePrepareSendBatchResponse.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The size equals the nested response's size, because Write adds no bytes of its own.
    /// </summary>
    public override int AllocationSize(BuildUnsignedBatchPackageRequest value) {
        return (
            FfiConverterTypePrepareSendBatchResponse.INSTANCE.AllocationSize(value.@prepareResponse)
        );
    }

    /// <summary>
    /// Writes only the nested response, which matches what Read consumes.
    /// </summary>
    public override void Write(BuildUnsignedBatchPackageRequest value, BigEndianStream stream) {
            FfiConverterTypePrepareSendBatchResponse.INSTANCE.Write(value.@prepareResponse, stream);
    }
}



/// <summary>
/// Same shape as the batch request, but it wraps a PrepareLnurlPayResponse. Equality, hashing and
/// printing all depend on that single field.
/// </summary>
public record BuildUnsignedLnurlPayPackageRequest: System.IEquatable<BuildUnsignedLnurlPayPackageRequest> {
    private readonly Bralatra.Sdk.Spark.PrepareLnurlPayResponse _prepareResponse;
    public BuildUnsignedLnurlPayPackageRequest(Bralatra.Sdk.Spark.PrepareLnurlPayResponse @prepareResponse)
    {
        this._prepareResponse = @prepareResponse;
    }
    protected virtual System.Type EqualityContract {
        get {
            return typeof(BuildUnsignedLnurlPayPackageRequest);
        }
    }

    public Bralatra.Sdk.Spark.PrepareLnurlPayResponse @prepareResponse {
        get {
            return this._prepareResponse;
        }

        init {
            this._prepareResponse = value;
        }
    }

    public override string ToString() {
        StringBuilder sb = new StringBuilder();
        sb.Append("BuildUnsignedLnurlPayPackageRequest");
        sb.Append(" { ");
        if (PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    protected virtual bool PrintMembers(StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("prepareResponse = ");
        builder.Append(@prepareResponse);
        return true;
    }

    /// <summary>
    /// A single-field hash: hash(contract) * -1521134295 + hash(prepareResponse).
    /// </summary>
    public override int GetHashCode() {
        return EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<Bralatra.Sdk.Spark.PrepareLnurlPayResponse>.Default.GetHashCode(_prepareResponse);
    }

    public virtual bool Equals(BuildUnsignedLnurlPayPackageRequest? other) {
        return (ReferenceEquals(this, other) || (other is not null && this.EqualityContract == other.EqualityContract && EqualityComparer<Bralatra.Sdk.Spark.PrepareLnurlPayResponse>.Default.Equals(_prepareResponse, other._prepareResponse)));
    }

    protected BuildUnsignedLnurlPayPackageRequest(BuildUnsignedLnurlPayPackageRequest original) {
        this._prepareResponse = original._prepareResponse;
    }


    public void Deconstruct(out Bralatra.Sdk.Spark.PrepareLnurlPayResponse @prepareResponse) {
        @prepareResponse = this.@prepareResponse;
    }
}

/// <summary>
/// Serializer whose encoding is just the encoding of the nested PrepareLnurlPayResponse.
/// </summary>
class FfiConverterTypeBuildUnsignedLnurlPayPackageRequest: FfiConverterRustBuffer<BuildUnsignedLnurlPayPackageRequest> {
    public static FfiConverterTypeBuildUnsignedLnurlPayPackageRequest INSTANCE = new FfiConverterTypeBuildUnsignedLnurlPayPackageRequest();

    /// <summary>
    /// Read and Write each touch the one field, so their byte counts match AllocationSize.
    /// </summary>
    public override BuildUnsignedLnurlPayPackageRequest Read(BigEndianStream stream) {
        return new BuildUnsignedLnurlPayPackageRequest(
            FfiConverterTypePrepareLnurlPayResponse.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(BuildUnsignedLnurlPayPackageRequest value) {
        return (
            FfiConverterTypePrepareLnurlPayResponse.INSTANCE.AllocationSize(value.@prepareResponse)
        );
    }

    public override void Write(BuildUnsignedLnurlPayPackageRequest value, BigEndianStream stream) {
            FfiConverterTypePrepareLnurlPayResponse.INSTANCE.Write(value.@prepareResponse, stream);
    }
}



/// <summary>
/// Wraps a PreparePullPaymentResponse, with the same single-field equality, hashing and printing as
/// the other wrapper records in this file.
/// </summary>
public record BuildUnsignedPullPackageRequest: System.IEquatable<BuildUnsignedPullPackageRequest> {
    private readonly Bralatra.Sdk.Spark.PreparePullPaymentResponse _prepareResponse;
    public BuildUnsignedPullPackageRequest(Bralatra.Sdk.Spark.PreparePullPaymentResponse @prepareResponse)
    {
        this._prepareResponse = @prepareResponse;
    }
    protected virtual System.Type EqualityContract {
        get {
            return typeof(BuildUnsignedPullPackageRequest);
        }
    }

    public Bralatra.Sdk.Spark.PreparePullPaymentResponse @prepareResponse {
        get {
            return this._prepareResponse;
        }

        init {
            this._prepareResponse = value;
        }
    }

    public override string ToString() {
        StringBuilder sb = new StringBuilder();
        sb.Append("BuildUnsignedPullPackageRequest");
        sb.Append(" { ");
        if (PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    protected virtual bool PrintMembers(StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("prepareResponse = ");
        builder.Append(@prepareResponse);
        return true;
    }

    public override int GetHashCode() {
        return EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<Bralatra.Sdk.Spark.PreparePullPaymentResponse>.Default.GetHashCode(_prepareResponse);
    }

    public virtual bool Equals(BuildUnsignedPullPackageRequest? other) {
        return (ReferenceEquals(this, other) || (other is not null && this.EqualityContract == other.EqualityContract && EqualityComparer<Bralatra.Sdk.Spark.PreparePullPaymentResponse>.Default.Equals(_prepareResponse, other._prepareResponse)));
    }

    /// <summary>
    /// Used by with-expressions; the new instance starts with the original's stored response before
    /// any init accessors run.
    /// </summary>
    protected BuildUnsignedPullPackageRequest(BuildUnsignedPullPackageRequest original) {
        this._prepareResponse = original._prepareResponse;
    }


    public void Deconstruct(out Bralatra.Sdk.Spark.PreparePullPaymentResponse @prepareResponse) {
        @prepareResponse = this.@prepareResponse;
    }
}

/// <summary>
/// Serializer that delegates every operation to the PreparePullPaymentResponse converter.
/// </summary>
class FfiConverterTypeBuildUnsignedPullPackageRequest: FfiConverterRustBuffer<BuildUnsignedPullPackageRequest> {
    public static FfiConverterTypeBuildUnsignedPullPackageRequest INSTANCE = new FfiConverterTypeBuildUnsignedPullPackageRequest();

    public override BuildUnsignedPullPackageRequest Read(BigEndianStream stream) {
        return new BuildUnsignedPullPackageRequest(
            FfiConverterTypePreparePullPaymentResponse.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(BuildUnsignedPullPackageRequest value) {
        return (
            FfiConverterTypePreparePullPaymentResponse.INSTANCE.AllocationSize(value.@prepareResponse)
        );
    }

    public override void Write(BuildUnsignedPullPackageRequest value, BigEndianStream stream) {
            FfiConverterTypePreparePullPaymentResponse.INSTANCE.Write(value.@prepareResponse, stream);
    }
}



/// <summary>
/// Two-field request: a required PrepareSendPaymentResponse and an options value that may be null.
/// Both fields take part in equality, hashing, printing and serialization.
/// </summary>
public record BuildUnsignedTransferPackageRequest: System.IEquatable<BuildUnsignedTransferPackageRequest> {
    private readonly Bralatra.Sdk.Spark.PrepareSendPaymentResponse _prepareResponse;
    /// <summary>
    /// Nullable options field; null is a valid state, and every member below passes it along
    /// without replacing it with a default.
    /// </summary>
    private readonly Bralatra.Sdk.Spark.BuildTransferPackageOptions? _options;
    /// <summary>
    /// Options defaults to null, so `new BuildUnsignedTransferPackageRequest(resp)` builds a
    /// request with no options.
    /// </summary>
    public BuildUnsignedTransferPackageRequest(Bralatra.Sdk.Spark.PrepareSendPaymentResponse @prepareResponse, Bralatra.Sdk.Spark.BuildTransferPackageOptions? @options = null)
    {
        this._prepareResponse = @prepareResponse;
        this._options = @options;
    }
    protected virtual System.Type EqualityContract {
        get {
            return typeof(BuildUnsignedTransferPackageRequest);
        }
    }

    public Bralatra.Sdk.Spark.PrepareSendPaymentResponse @prepareResponse {
        get {
            return this._prepareResponse;
        }

        init {
            this._prepareResponse = value;
        }
    }

    /// <summary>
    /// Init-only property, so a with-expression can set or clear the options on a copy while the
    /// original stays unchanged.
    /// </summary>
    public Bralatra.Sdk.Spark.BuildTransferPackageOptions? @options {
        get {
            return this._options;
        }

        init {
            this._options = value;
        }
    }

    public override string ToString() {
        StringBuilder sb = new StringBuilder();
        sb.Append("BuildUnsignedTransferPackageRequest");
        sb.Append(" { ");
        if (PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    /// <summary>
    /// Writes both members separated by ", ". With null options the output ends in "options = "
    /// followed by nothing, because Append(object) writes nothing for null.
    /// </summary>
    protected virtual bool PrintMembers(StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("prepareResponse = ");
        builder.Append(@prepareResponse);
        builder.Append(", options = ");
        builder.Append(@options);
        return true;
    }

    /// <summary>
    /// Chains the field hashes: ((hash(contract) * k + hash(prepareResponse)) * k + hash(options)),
    /// with k = -1521134295. The multiplication between steps makes the result depend on field
    /// order. The nullable comparer handles null options, so the hash does not throw on null.
    /// </summary>
    public override int GetHashCode() {
        return (EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<Bralatra.Sdk.Spark.PrepareSendPaymentResponse>.Default.GetHashCode(_prepareResponse)) * -1521134295 + EqualityComparer<Bralatra.Sdk.Spark.BuildTransferPackageOptions?>.Default.GetHashCode(_options);
    }

    /// <summary>
    /// Short-circuits from left to right: contract, then prepareResponse, then options. Two
    /// requests that both have null options compare equal on that field.
    /// </summary>
    public virtual bool Equals(BuildUnsignedTransferPackageRequest? other) {
        return (ReferenceEquals(this, other) || (other is not null && this.EqualityContract == other.EqualityContract && EqualityComparer<Bralatra.Sdk.Spark.PrepareSendPaymentResponse>.Default.Equals(_prepareResponse, other._prepareResponse) && EqualityComparer<Bralatra.Sdk.Spark.BuildTransferPackageOptions?>.Default.Equals(_options, other._options)));
    }

    protected BuildUnsignedTransferPackageRequest(BuildUnsignedTransferPackageRequest original) {
        this._prepareResponse = original._prepareResponse;
        this._options = original._options;
    }


    /// <summary>
    /// Deconstructs in declaration order, matching the constructor's parameter order.
    /// </summary>
    public void Deconstruct(out Bralatra.Sdk.Spark.PrepareSendPaymentResponse @prepareResponse, out Bralatra.Sdk.Spark.BuildTransferPackageOptions? @options) {
        @prepareResponse = this.@prepareResponse;
        @options = this.@options;
    }
}

/// <summary>
/// Serializer whose layout is the response bytes followed at once by the optional-options bytes.
/// The optional converter is chosen because the field can be null.
/// </summary>
class FfiConverterTypeBuildUnsignedTransferPackageRequest: FfiConverterRustBuffer<BuildUnsignedTransferPackageRequest> {
    public static FfiConverterTypeBuildUnsignedTransferPackageRequest INSTANCE = new FfiConverterTypeBuildUnsignedTransferPackageRequest();

    /// <summary>
    /// The arguments are evaluated left to right, so the response is read before the options. This
    /// matches the order Write uses; swapping either side would misread the buffer.
    /// </summary>
    public override BuildUnsignedTransferPackageRequest Read(BigEndianStream stream) {
        return new BuildUnsignedTransferPackageRequest(
            FfiConverterTypePrepareSendPaymentResponse.INSTANCE.Read(stream),
            FfiConverterOptionalTypeBuildTransferPackageOptions.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Sums the response size and the optional-options size, the two pieces Write emits.
    /// </summary>
    public override int AllocationSize(BuildUnsignedTransferPackageRequest value) {
        return (
            FfiConverterTypePrepareSendPaymentResponse.INSTANCE.AllocationSize(value.@prepareResponse) +
            FfiConverterOptionalTypeBuildTransferPackageOptions.INSTANCE.AllocationSize(value.@options)
        );
    }

    /// <summary>
    /// Writes the response first and then the options; Read expects exactly this order.
    /// </summary>
    public override void Write(BuildUnsignedTransferPackageRequest value, BigEndianStream stream) {
            FfiConverterTypePrepareSendPaymentResponse.INSTANCE.Write(value.@prepareResponse, stream);
            FfiConverterOptionalTypeBuildTransferPackageOptions.INSTANCE.Write(value.@options, stream);
    }
}



/// <summary>
/// Request carrying one arbitrary-precision integer amount, stored as a BigInteger.
/// </summary>
public record BurnIssuerTokenRequest: System.IEquatable<BurnIssuerTokenRequest> {
    private readonly System.Numerics.BigInteger _amount;
    public BurnIssuerTokenRequest(System.Numerics.BigInteger @amount)
    {
        this._amount = @amount;
    }
    protected virtual System.Type EqualityContract {
        get {
            return typeof(BurnIssuerTokenRequest);
        }
    }

    public System.Numerics.BigInteger @amount {
        get {
            return this._amount;
        }

        init {
            this._amount = value;
        }
    }

    public override string ToString() {
        StringBuilder sb = new StringBuilder();
        sb.Append("BurnIssuerTokenRequest");
        sb.Append(" { ");
        if (PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    /// <summary>
    /// BigInteger is printed through its own ToString, which gives decimal digits, so an amount of
    /// 1000 prints as "amount = 1000".
    /// </summary>
    protected virtual bool PrintMembers(StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("amount = ");
        builder.Append(@amount.ToString());
        return true;
    }

    /// <summary>
    /// BigInteger is a value type; its default comparer hashes by numeric value, so equal amounts
    /// hash equally.
    /// </summary>
    public override int GetHashCode() {
        return EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<System.Numerics.BigInteger>.Default.GetHashCode(_amount);
    }

    public virtual bool Equals(BurnIssuerTokenRequest? other) {
        return (ReferenceEquals(this, other) || (other is not null && this.EqualityContract == other.EqualityContract && EqualityComparer<System.Numerics.BigInteger>.Default.Equals(_amount, other._amount)));
    }

    protected BurnIssuerTokenRequest(BurnIssuerTokenRequest original) {
        this._amount = original._amount;
    }


    public void Deconstruct(out System.Numerics.BigInteger @amount) {
        @amount = this.@amount;
    }
}

/// <summary>
/// Serializer that encodes the amount through the u128 converter and adds nothing else.
/// </summary>
class FfiConverterTypeBurnIssuerTokenRequest: FfiConverterRustBuffer<BurnIssuerTokenRequest> {
    public static FfiConverterTypeBurnIssuerTokenRequest INSTANCE = new FfiConverterTypeBurnIssuerTokenRequest();

    /// <summary>
    /// The u128 converter returns the BigInteger that becomes the amount; the record's constructor
    /// does not check its range.
    /// </summary>
    public override BurnIssuerTokenRequest Read(BigEndianStream stream) {
        return new BurnIssuerTokenRequest(
            FfiConverterTypeu128.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(BurnIssuerTokenRequest value) {
        return (
            FfiConverterTypeu128.INSTANCE.AllocationSize(value.@amount)
        );
    }

    /// <summary>
    /// Writing goes through the same converter that Read uses, so a written amount can be read
    /// back.
    /// </summary>
    public override void Write(BurnIssuerTokenRequest value, BigEndianStream stream) {
            FfiConverterTypeu128.INSTANCE.Write(value.@amount, stream);
    }
}



/// <summary>
/// Response pairing a URL string with receive information that may be null.
/// </summary>
public record BuyBitcoinResponse: System.IEquatable<BuyBitcoinResponse> {
    private readonly string _url;
    private readonly Bralatra.Sdk.Spark.CrossChainReceiveInfo? _crossChainInfo;
    public BuyBitcoinResponse(string @url, Bralatra.Sdk.Spark.CrossChainReceiveInfo? @crossChainInfo)
    {
        this._url = @url;
        this._crossChainInfo = @crossChainInfo;
    }
    protected virtual System.Type EqualityContract {
        get {
            return typeof(BuyBitcoinResponse);
        }
    }

    public string @url {
        get {
            return this._url;
        }

        init {
            this._url = value;
        }
    }

    public Bralatra.Sdk.Spark.CrossChainReceiveInfo? @crossChainInfo {
        get {
            return this._crossChainInfo;
        }

        init {
            this._crossChainInfo = value;
        }
    }

    public override string ToString() {
        StringBuilder sb = new StringBuilder();
        sb.Append("BuyBitcoinResponse");
        sb.Append(" { ");
        if (PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    /// <summary>
    /// The URL is appended as it is, with no quotes or escaping, so a URL containing ", " or "}"
    /// makes the printed form ambiguous to parse.
    /// </summary>
    protected virtual bool PrintMembers(StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("url = ");
        builder.Append(@url);
        builder.Append(", crossChainInfo = ");
        builder.Append(@crossChainInfo);
        return true;
    }

    /// <summary>
    /// Folds contract, URL and crossChainInfo hashes in declaration order. The default string
    /// comparer hashes by ordinal content, and a null member hashes without throwing.
    /// </summary>
    public override int GetHashCode() {
        return (EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_url)) * -1521134295 + EqualityComparer<Bralatra.Sdk.Spark.CrossChainReceiveInfo?>.Default.GetHashCode(_crossChainInfo);
    }

    /// <summary>
    /// URL equality is the default string comparison, which is ordinal and case-sensitive, so URLs
    /// that differ only in letter case are not equal.
    /// </summary>
    public virtual bool Equals(BuyBitcoinResponse? other) {
        return (ReferenceEquals(this, other) || (other is not null && this.EqualityContract == other.EqualityContract && EqualityComparer<string>.Default.Equals(_url, other._url) && EqualityComparer<Bralatra.Sdk.Spark.CrossChainReceiveInfo?>.Default.Equals(_crossChainInfo, other._crossChainInfo)));
    }

    protected BuyBitcoinResponse(BuyBitcoinResponse original) {
        this._url = original._url;
        this._crossChainInfo = original._crossChainInfo;
    }


    public void Deconstruct(out string @url, out Bralatra.Sdk.Spark.CrossChainReceiveInfo? @crossChainInfo) {
        @url = this.@url;
        @crossChainInfo = this.@crossChainInfo;
    }
}

/// <summary>
/// Serializer laying out the URL string followed by the optional crossChainInfo.
/// </summary>
class FfiConverterTypeBuyBitcoinResponse: FfiConverterRustBuffer<BuyBitcoinResponse> {
    public static FfiConverterTypeBuyBitcoinResponse INSTANCE = new FfiConverterTypeBuyBitcoinResponse();

    /// <summary>
    /// Reads the URL first and then the optional info; this order must match Write.
    /// </summary>
    public override BuyBitcoinResponse Read(BigEndianStream stream) {
        return new BuyBitcoinResponse(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterOptionalTypeCrossChainReceiveInfo.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The total is the string's encoded size plus the optional field's encoded size.
    /// </summary>
    public override int AllocationSize(BuyBitcoinResponse value) {
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.@url) +
            FfiConverterOptionalTypeCrossChainReceiveInfo.INSTANCE.AllocationSize(value.@crossChainInfo)
        );
    }

    public override void Write(BuyBitcoinResponse value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.@url, stream);
            FfiConverterOptionalTypeCrossChainReceiveInfo.INSTANCE.Write(value.@crossChainInfo, stream);
    }
}



/// <summary>
/// Record pairing a transaction id string with an unsigned 32-bit block height; equal ids with
/// different heights are different values.
/// </summary>
public record ChainTransaction: System.IEquatable<ChainTransaction> {
    private readonly string _txid;
    private readonly uint _blockHeight;
    public ChainTransaction(string @txid, uint @blockHeight)
    {
        this._txid = @txid;
        this._blockHeight = @blockHeight;
    }
    protected virtual System.Type EqualityContract {
        get {
            return typeof(ChainTransaction);
        }
    }

    public string @txid {
        get {
            return this._txid;
        }

        init {
            this._txid = value;
        }
    }

    public uint @blockHeight {
        get {
            return this._blockHeight;
        }

        init {
            this._blockHeight = value;
        }
    }

    public override string ToString() {
        StringBuilder sb = new StringBuilder();
        sb.Append("ChainTransaction");
        sb.Append(" { ");
        if (PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    /// <summary>
    /// The height is formatted with uint.ToString, so height 840000 prints as "blockHeight =
    /// 840000".
    /// </summary>
    protected virtual bool PrintMembers(StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("txid = ");
        builder.Append(@txid);
        builder.Append(", blockHeight = ");
        builder.Append(@blockHeight.ToString());
        return true;
    }

    /// <summary>
    /// Hash of (contract, txid, blockHeight), folded in declaration order with the same constant as
    /// the other records.
    /// </summary>
    public override int GetHashCode() {
        return (EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_txid)) * -1521134295 + EqualityComparer<uint>.Default.GetHashCode(_blockHeight);
    }

    /// <summary>
    /// Both the id, compared ordinally, and the height must match; the height is compared only when
    /// the ids are equal.
    /// </summary>
    public virtual bool Equals(ChainTransaction? other) {
        return (ReferenceEquals(this, other) || (other is not null && this.EqualityContract == other.EqualityContract && EqualityComparer<string>.Default.Equals(_txid, other._txid) && EqualityComparer<uint>.Default.Equals(_blockHeight, other._blockHeight)));
    }

    protected ChainTransaction(ChainTransaction original) {
        this._txid = original._txid;
        this._blockHeight = original._blockHeight;
    }


    public void Deconstruct(out string @txid, out uint @blockHeight) {
        @txid = this.@txid;
        @blockHeight = this.@blockHeight;
    }
}

/// <summary>
/// Serializer writing the transaction id string and then the 32-bit height.
/// </summary>
class FfiConverterTypeChainTransaction: FfiConverterRustBuffer<ChainTransaction> {
    public static FfiConverterTypeChainTransaction INSTANCE = new FfiConverterTypeChainTransaction();

    /// <summary>
    /// Reads the string before the 32-bit value, matching Write; reading them the other way round
    /// would decode the wrong bytes.
    /// </summary>
    public override ChainTransaction Read(BigEndianStream stream) {
        return new ChainTransaction(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterUInt32.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Adds the string's encoded size to the size the UInt32 converter reports for the height.
    /// </summary>
    public override int AllocationSize(ChainTransaction value) {
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.@txid) +
            FfiConverterUInt32.INSTANCE.AllocationSize(value.@blockHeight)
        );
    }

    public override void Write(ChainTransaction value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.@txid, stream);
            FfiConverterUInt32.INSTANCE.Write(value.@blockHeight, stream);
    }
}
}
