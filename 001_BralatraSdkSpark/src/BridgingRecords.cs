/*
 * Defines immutable value records for bridge route pairs, route sides, a bridging request and
 * response, and bridging configuration, each with a converter that moves it across a
 * BigEndianStream. Each record holds its values in readonly fields set by the constructor or by
 * init accessors. Equality and hashing cover every field plus the exact runtime type, and ToString
 * prints the record as "Name { field = value, ... }". Each converter reads fields in a fixed order
 * by delegating to the converter for each field's type, writes them back in that same order, and
 * sums their sizes in AllocationSize. Records nest through these converters: a BridgeRoutePair
 * reads its two sides with FfiConverterTypeBridgeRoutePairSide, so changing a side's layout also
 * changes the pair's layout.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Text;

namespace Bralatra.Sdk.Spark {
/// <summary>
/// Pairs a provider with a source side, a destination side and route limits. After construction an
/// instance is changed only through with-expressions, which go through the protected copy
/// constructor and the init accessors.
/// </summary>
public record BridgeRoutePair: IEquatable<BridgeRoutePair> {
    private readonly CrossChainProvider _provider;
    private readonly BridgeRoutePairSide _source;
    private readonly BridgeRoutePairSide _destination;
    private readonly CrossChainRouteLimits _limits;
    /// <summary>
    /// Stores the four values exactly as given; no value is checked or copied here, so the record
    /// keeps references to the caller's side and limits objects.
    /// </summary>
    public BridgeRoutePair(CrossChainProvider @provider, BridgeRoutePairSide @source, BridgeRoutePairSide @destination, CrossChainRouteLimits @limits) {
        
        this._provider = @provider;
        
        this._source = @source;
        
        this._destination = @destination;
        
        this._limits = @limits;
    }

    /// <summary>
    /// Equals compares this value, so an instance of a derived record never equals a plain
    /// BridgeRoutePair with the same field values; it is virtual so a derived type can return its
    /// own type.
    /// </summary>
    virtual protected Type EqualityContract => typeof(BridgeRoutePair);
    public CrossChainProvider provider {
        get { return _provider; }
        // Init-only accessor: the value can be set in an object initializer or a with-expression
        // and is fixed after that; the other properties of these records follow the same pattern.
        init { _provider = value; }
    }
    public BridgeRoutePairSide source {
        get { return _source; }
        init { _source = value; }
    }
    public BridgeRoutePairSide destination {
        get { return _destination; }
        init { _destination = value; }
    }
    public CrossChainRouteLimits limits {
        get { return _limits; }
        init { _limits = value; }
    }

    /// <summary>
    /// Produces text such as "BridgeRoutePair { provider = X, source = BridgeRoutePairSide { ... },
    /// destination = ..., limits = ... }". The space before the closing brace is added only because
    /// PrintMembers returns true.
    /// </summary>
    override public string ToString() {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("BridgeRoutePair");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder)) {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    /// <summary>
    /// EnsureSufficientExecutionStack throws InsufficientExecutionStackException when the stack is
    /// nearly used up, so printing deeply nested records stops with that exception rather than a
    /// stack overflow.
    /// </summary>
    virtual protected bool PrintMembers(StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("provider = ");
        builder.Append(this.provider.ToString());
        builder.Append(", source = ");
        // Append(object) calls the side's own ToString, which nests its braces inside this text; a
        // null side appends nothing, giving "source = ,".
        builder.Append(this.source);
        builder.Append(", destination = ");
        builder.Append(this.destination);
        builder.Append(", limits = ");
        builder.Append(this.limits);
        return true;
    }

    /// <summary>
    /// Folds hashes in declaration order as h = h * -1521134295 + next, starting from the runtime
    /// type's hash. Because each step multiplies the running value before adding, the result
    /// depends on order, so a pair with source and destination swapped will usually hash
    /// differently. In an unchecked context the multiplications wrap around instead of throwing.
    /// </summary>
    override public int GetHashCode() {
        return (((EqualityComparer<Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 + EqualityComparer<CrossChainProvider>.Default.GetHashCode(this.provider)) * -1521134295 + EqualityComparer<BridgeRoutePairSide>.Default.GetHashCode(this.source)) * -1521134295 + EqualityComparer<BridgeRoutePairSide>.Default.GetHashCode(this.destination)) * -1521134295 + EqualityComparer<CrossChainRouteLimits>.Default.GetHashCode(this.limits);
    }

    /// <summary>
    /// Returns true at once for the same reference and false for null, then requires the same
    /// EqualityContract and equal fields under each type's default comparer. BridgeRoutePairSide is
    /// a record, so two pairs with separately built but identical sides are equal.
    /// </summary>
    virtual public bool Equals(BridgeRoutePair? other) {
        return ((object)this == (object?)other) || ((object?)other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<CrossChainProvider>.Default.Equals(this.provider, other.provider) && EqualityComparer<BridgeRoutePairSide>.Default.Equals(this.source, other.source) && EqualityComparer<BridgeRoutePairSide>.Default.Equals(this.destination, other.destination) && EqualityComparer<CrossChainRouteLimits>.Default.Equals(this.limits, other.limits));
    }
    /// <summary>
    /// Used by with-expressions: it copies the four field references, so the copy shares its side
    /// and limits objects with the original instead of cloning them.
    /// </summary>
    protected BridgeRoutePair(BridgeRoutePair original) {
        this._provider = original._provider;
        this._source = original._source;
        this._destination = original._destination;
        this._limits = original._limits;
    }

    /// <summary>
    /// Enables positional deconstruction such as var (p, s, d, l) = pair; the out parameters follow
    /// the constructor's parameter order.
    /// </summary>
    public void Deconstruct(out CrossChainProvider provider, out BridgeRoutePairSide source, out BridgeRoutePairSide destination, out CrossChainRouteLimits limits) {
        provider = this.provider;
        source = this.source;
        destination = this.destination;
        limits = this.limits;
    }
}


/// <summary>
/// The stream holds the fields back to back with no names or tags, so Read, AllocationSize and
/// Write must all list the fields in the same order.
/// </summary>
class FfiConverterTypeBridgeRoutePair: FfiConverterRustBuffer<BridgeRoutePair> {
    /// <summary>
    /// C# evaluates named arguments in the order they are written, so the stream is consumed as
    /// provider, source, destination, limits; moving these lines around changes which bytes each
    /// field reads.
    /// </summary>
    override public BridgeRoutePair Read(BigEndianStream stream) {
        return new BridgeRoutePair(
            provider: FfiConverterTypeCrossChainProvider.INSTANCE.Read(stream),
            source: FfiConverterTypeBridgeRoutePairSide.INSTANCE.Read(stream),
            destination: FfiConverterTypeBridgeRoutePairSide.INSTANCE.Read(stream),
            limits: FfiConverterOptionalTypeCrossChainRouteLimits.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Sums each field's encoded size so the caller can size a buffer before Write; the total must
    /// equal the byte count Write emits for the same value.
    /// </summary>
    override public int AllocationSize(BridgeRoutePair value) {
        return 
            FfiConverterTypeCrossChainProvider.INSTANCE.AllocationSize(value.provider) +
            FfiConverterTypeBridgeRoutePairSide.INSTANCE.AllocationSize(value.source) +
            FfiConverterTypeBridgeRoutePairSide.INSTANCE.AllocationSize(value.destination) +
            FfiConverterOptionalTypeCrossChainRouteLimits.INSTANCE.AllocationSize(value.limits);
    }

    /// <summary>
    /// Writes in the same order Read consumes. limits uses the optional-limits converter here, just
    /// as Read does, so the two directions agree.
    /// </summary>
    override public void Write(BridgeRoutePair value, BigEndianStream stream) {
        FfiConverterTypeCrossChainProvider.INSTANCE.Write(value.provider, stream);
        FfiConverterTypeBridgeRoutePairSide.INSTANCE.Write(value.source, stream);
        FfiConverterTypeBridgeRoutePairSide.INSTANCE.Write(value.destination, stream);
        FfiConverterOptionalTypeCrossChainRouteLimits.INSTANCE.Write(value.limits, stream);
    }
    /// <summary>
    /// Shared instance; other converters, such as the ones for records that contain a pair, reuse
    /// it rather than creating their own.
    /// </summary>
    public static FfiConverterTypeBridgeRoutePair INSTANCE = new FfiConverterTypeBridgeRoutePair();
}

/// <summary>
/// Describes one end of a route. chain and asset are required strings, chainId and contractAddress
/// may be null, and decimals is a byte, so it ranges from 0 to 255.
/// </summary>
public record BridgeRoutePairSide: IEquatable<BridgeRoutePairSide> {
    private readonly string _chain;
    private readonly string? _chainId;
    private readonly string _asset;
    private readonly string? _contractAddress;
    private readonly byte _decimals;
    public BridgeRoutePairSide(string @chain, string? @chainId, string @asset, string? @contractAddress, byte @decimals) {
        
        this._chain = @chain;
        
        this._chainId = @chainId;
        
        this._asset = @asset;
        
        this._contractAddress = @contractAddress;
        
        this._decimals = @decimals;
    }

    virtual protected Type EqualityContract => typeof(BridgeRoutePairSide);
    public string chain {
        get { return _chain; }
        init { _chain = value; }
    }
    public string? chainId {
        get { return _chainId; }
        init { _chainId = value; }
    }
    public string asset {
        get { return _asset; }
        init { _asset = value; }
    }
    public string? contractAddress {
        get { return _contractAddress; }
        init { _contractAddress = value; }
    }
    public byte decimals {
        get { return _decimals; }
        init { _decimals = value; }
    }

    override public string ToString() {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("BridgeRoutePairSide");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder)) {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    virtual protected bool PrintMembers(StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("chain = ");
        // The cast selects Append(object), which appends nothing for null, so a side without a
        // chainId prints as "chainId = , asset = ...".
        builder.Append((object?) this.chain);
        builder.Append(", chainId = ");
        builder.Append((object?) this.chainId);
        builder.Append(", asset = ");
        builder.Append((object?) this.asset);
        builder.Append(", contractAddress = ");
        builder.Append((object?) this.contractAddress);
        builder.Append(", decimals = ");
        // A byte prints as its decimal value, for example 18 becomes "18".
        builder.Append(this.decimals.ToString());
        return true;
    }

    /// <summary>
    /// Same order-dependent fold over five fields. EqualityComparer's default returns 0 for a null
    /// string, so a missing chainId or contractAddress still gives a stable hash.
    /// </summary>
    override public int GetHashCode() {
        return (
    (
    (
    (
    EqualityComparer<Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.chain))
     * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(this.chainId))
     * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.asset))
     * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(this.contractAddress))
     * -1521134295 + EqualityComparer<byte>.Default.GetHashCode(this.decimals);
    }

    /// <summary>
    /// Strings compare ordinally and case-sensitively, so sides with chain "ETH" and "eth" are not
    /// equal. Two null contractAddress values count as equal, while a null and an empty string do
    /// not.
    /// </summary>
    virtual public bool Equals(BridgeRoutePairSide? other) {
        return ((object)this == (object?)other) || ((object?)other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<string>.Default.Equals(this.chain, other.chain) && EqualityComparer<string?>.Default.Equals(this.chainId, other.chainId) && EqualityComparer<string>.Default.Equals(this.asset, other.asset) && EqualityComparer<string?>.Default.Equals(this.contractAddress, other.contractAddress) && EqualityComparer<byte>.Default.Equals(this.decimals, other.decimals));
    }
    /// <summary>
    /// Copy constructor used by with-expressions. Strings are immutable, so sharing them with the
    /// original is harmless.
    /// </summary>
    protected BridgeRoutePairSide(BridgeRoutePairSide original) {
        this._chain = original._chain;
        this._chainId = original._chainId;
        this._asset = original._asset;
        this._contractAddress = original._contractAddress;
        this._decimals = original._decimals;
    }

    public void Deconstruct(out string chain, out string? chainId, out string asset, out string? contractAddress, out byte decimals) {
        chain = this.chain;
        chainId = this.chainId;
        asset = this.asset;
        contractAddress = this.contractAddress;
        decimals = this.decimals;
    }
}


class FfiConverterTypeBridgeRoutePairSide: FfiConverterRustBuffer<BridgeRoutePairSide> {
    /// <summary>
    /// Reads chain, chainId, asset, contractAddress, then decimals. The optional-string converter
    /// yields null for an absent chainId or contractAddress, matching the nullable fields.
    /// </summary>
    override public BridgeRoutePairSide Read(BigEndianStream stream) {
        return new BridgeRoutePairSide(
            chain: FfiConverterString.INSTANCE.Read(stream),
            chainId: FfiConverterOptionalString.INSTANCE.Read(stream),
            asset: FfiConverterString.INSTANCE.Read(stream),
            contractAddress: FfiConverterOptionalString.INSTANCE.Read(stream),
            decimals: FfiConverterUInt8.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Each optional string's size includes whatever marker its converter writes to show presence,
    /// so a null value still contributes to the total.
    /// </summary>
    override public int AllocationSize(BridgeRoutePairSide value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.chain) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.chainId) +
            FfiConverterString.INSTANCE.AllocationSize(value.asset) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.contractAddress) +
            FfiConverterUInt8.INSTANCE.AllocationSize(value.decimals);
    }

    /// <summary>
    /// Field order here must match Read exactly. For example, swapping the two optional strings
    /// would make a reader put the contract address into chainId.
    /// </summary>
    override public void Write(BridgeRoutePairSide value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.chain, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.chainId, stream);
        FfiConverterString.INSTANCE.Write(value.asset, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.contractAddress, stream);
        FfiConverterUInt8.INSTANCE.Write(value.decimals, stream);
    }
    /// <summary>
    /// Shared instance, used by FfiConverterTypeBridgeRoutePair to read and write both sides of a
    /// pair.
    /// </summary>
    public static FfiConverterTypeBridgeRoutePairSide INSTANCE = new FfiConverterTypeBridgeRoutePairSide();
}

/// <summary>
/// Carries a recipient, a CrossChainRoutePair route, an amount, an optional fee policy, a refund
/// address and an optional slippage limit. It is serialized by
/// FfiConverterTypeBridgeToCashAppRequest in that field order.
/// </summary>
public record BridgeToCashAppRequest: IEquatable<BridgeToCashAppRequest> {
    private readonly string _recipient;
    private readonly CrossChainRoutePair _route;
    /// <summary>
    /// Held as BigInteger so that values wider than 64 bits fit. On the wire the amount goes
    /// through the u128 converter.
    /// </summary>
    private readonly BigInteger _amount;
    private readonly FeePolicy? _feePolicy;
    private readonly string _refundAddress;
    /// <summary>
    /// Null means no value is set. It crosses the stream through the optional UInt32 converter, so
    /// null and 0 stay distinct.
    /// </summary>
    private readonly uint? _maxSlippageBps;
    /// <summary>
    /// No parameter has a default, so callers must pass all six values, including null for the
    /// optional fee policy and slippage limit.
    /// </summary>
    public BridgeToCashAppRequest(string @recipient, CrossChainRoutePair @route, BigInteger @amount, FeePolicy? @feePolicy, string @refundAddress, uint? @maxSlippageBps) {
        
        this._recipient = @recipient;
        
        this._route = @route;
        
        this._amount = @amount;
        
        this._feePolicy = @feePolicy;
        
        this._refundAddress = @refundAddress;
        
        this._maxSlippageBps = @maxSlippageBps;
    }

    virtual protected Type EqualityContract => typeof(BridgeToCashAppRequest);
    public string recipient {
        get { return _recipient; }
        init { _recipient = value; }
    }
    public CrossChainRoutePair route {
        get { return _route; }
        init { _route = value; }
    }
    public BigInteger amount {
        get { return _amount; }
        init { _amount = value; }
    }
    public FeePolicy? feePolicy {
        get { return _feePolicy; }
        init { _feePolicy = value; }
    }
    public string refundAddress {
        get { return _refundAddress; }
        init { _refundAddress = value; }
    }
    public uint? maxSlippageBps {
        get { return _maxSlippageBps; }
        init { _maxSlippageBps = value; }
    }

    override public string ToString() {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("BridgeToCashAppRequest");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder)) {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    virtual protected bool PrintMembers(StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("recipient = ");
        builder.Append((object) this.recipient);
        builder.Append(", route = ");
        builder.Append(this.route);
        builder.Append(", amount = ");
        // BigInteger.ToString prints plain decimal digits, so an amount of 10^20 appears as
        // "100000000000000000000".
        builder.Append(this.amount.ToString());
        builder.Append(", feePolicy = ");
        builder.Append(this.feePolicy.ToString());
        builder.Append(", refundAddress = ");
        builder.Append((object) this.refundAddress);
        builder.Append(", maxSlippageBps = ");
        // Nullable<uint>.ToString returns an empty string when no value is set, so a missing limit
        // prints as "maxSlippageBps = ".
        builder.Append(this.maxSlippageBps.ToString());
        return true;
    }

    /// <summary>
    /// Six-field order-dependent fold. BigInteger hashes by numeric value, so equal amounts hash
    /// alike however they were built.
    /// </summary>
    override public int GetHashCode() {
        return (
    (
    (
    (
    (
    EqualityComparer<Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.recipient))
     * -1521134295 + EqualityComparer<CrossChainRoutePair>.Default.GetHashCode(this.route))
     * -1521134295 + EqualityComparer<BigInteger>.Default.GetHashCode(this.amount))
     * -1521134295 + EqualityComparer<FeePolicy?>.Default.GetHashCode(this.feePolicy))
     * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.refundAddress))
     * -1521134295 + EqualityComparer<uint?>.Default.GetHashCode(this.maxSlippageBps);
    }

    /// <summary>
    /// The amount is compared by numeric value. maxSlippageBps of null equals only null, so a
    /// request with 0 differs from one with no limit.
    /// </summary>
    virtual public bool Equals(BridgeToCashAppRequest? other) {
        return ((object)this == (object?)other) || ((object?)other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<string>.Default.Equals(this.recipient, other.recipient) && EqualityComparer<CrossChainRoutePair>.Default.Equals(this.route, other.route) && EqualityComparer<BigInteger>.Default.Equals(this.amount, other.amount) && EqualityComparer<FeePolicy?>.Default.Equals(this.feePolicy, other.feePolicy) && EqualityComparer<string>.Default.Equals(this.refundAddress, other.refundAddress) && EqualityComparer<uint?>.Default.Equals(this.maxSlippageBps, other.maxSlippageBps));
    }
    /// <summary>
    /// Copies references, so the copy shares its route and fee policy objects with the original.
    /// </summary>
    protected BridgeToCashAppRequest(BridgeToCashAppRequest original) {
        this._recipient = original._recipient;
        this._route = original._route;
        this._amount = original._amount;
        this._feePolicy = original._feePolicy;
        this._refundAddress = original._refundAddress;
        this._maxSlippageBps = original._maxSlippageBps;
    }

    public void Deconstruct(out string recipient, out CrossChainRoutePair route, out BigInteger amount, out FeePolicy? feePolicy, out string refundAddress, out uint? maxSlippageBps) {
        recipient = this.recipient;
        route = this.route;
        amount = this.amount;
        feePolicy = this.feePolicy;
        refundAddress = this.refundAddress;
        maxSlippageBps = this.maxSlippageBps;
    }
}


class FfiConverterTypeBridgeToCashAppRequest: FfiConverterRustBuffer<BridgeToCashAppRequest> {
    /// <summary>
    /// Consumes recipient, route, amount, feePolicy, refundAddress, then maxSlippageBps in exactly
    /// the order written. The route is decoded in full by its own converter before the amount is
    /// read.
    /// </summary>
    override public BridgeToCashAppRequest Read(BigEndianStream stream) {
        return new BridgeToCashAppRequest(
            recipient: FfiConverterString.INSTANCE.Read(stream),
            route: FfiConverterTypeCrossChainRoutePair.INSTANCE.Read(stream),
            amount: FfiConverterTypeu128.INSTANCE.Read(stream),
            feePolicy: FfiConverterOptionalTypeFeePolicy.INSTANCE.Read(stream),
            refundAddress: FfiConverterString.INSTANCE.Read(stream),
            maxSlippageBps: FfiConverterOptionalUInt32.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Sums the six field sizes, including the nested route's full size and the optional markers
    /// for feePolicy and maxSlippageBps.
    /// </summary>
    override public int AllocationSize(BridgeToCashAppRequest value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.recipient) +
            FfiConverterTypeCrossChainRoutePair.INSTANCE.AllocationSize(value.route) +
            FfiConverterTypeu128.INSTANCE.AllocationSize(value.amount) +
            FfiConverterOptionalTypeFeePolicy.INSTANCE.AllocationSize(value.feePolicy) +
            FfiConverterString.INSTANCE.AllocationSize(value.refundAddress) +
            FfiConverterOptionalUInt32.INSTANCE.AllocationSize(value.maxSlippageBps);
    }

    /// <summary>
    /// Writes the fields in Read's order. The amount goes through the u128 converter, as it does in
    /// Read.
    /// </summary>
    override public void Write(BridgeToCashAppRequest value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.recipient, stream);
        FfiConverterTypeCrossChainRoutePair.INSTANCE.Write(value.route, stream);
        FfiConverterTypeu128.INSTANCE.Write(value.amount, stream);
        FfiConverterOptionalTypeFeePolicy.INSTANCE.Write(value.feePolicy, stream);
        FfiConverterString.INSTANCE.Write(value.refundAddress, stream);
        FfiConverterOptionalUInt32.INSTANCE.Write(value.maxSlippageBps, stream);
    }
    public static FfiConverterTypeBridgeToCashAppRequest INSTANCE = new FfiConverterTypeBridgeToCashAppRequest();
}

/// <summary>
/// Pairs a paymentRequest string with a CrossChainReceiveInfo; both are required by the
/// constructor.
/// </summary>
public record BridgeToCashAppResponse: IEquatable<BridgeToCashAppResponse> {
    private readonly string _paymentRequest;
    private readonly CrossChainReceiveInfo _info;
    public BridgeToCashAppResponse(string @paymentRequest, CrossChainReceiveInfo @info) {
        
        this._paymentRequest = @paymentRequest;
        
        this._info = @info;
    }

    virtual protected Type EqualityContract => typeof(BridgeToCashAppResponse);
    public string paymentRequest {
        get { return _paymentRequest; }
        init { _paymentRequest = value; }
    }
    public CrossChainReceiveInfo info {
        get { return _info; }
        init { _info = value; }
    }

    override public string ToString() {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("BridgeToCashAppResponse");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder)) {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    virtual protected bool PrintMembers(StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("paymentRequest = ");
        // The cast selects Append(object), and info is appended through its own ToString.
        builder.Append((object) this.paymentRequest);
        builder.Append(", info = ");
        builder.Append(this.info);
        return true;
    }

    override public int GetHashCode() {
        // Two-field order-dependent fold of the paymentRequest and info hashes on top of the type
        // hash.
        return (EqualityComparer<Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.paymentRequest)) * -1521134295 + EqualityComparer<CrossChainReceiveInfo>.Default.GetHashCode(this.info);
    }

    virtual public bool Equals(BridgeToCashAppResponse? other) {
        // Needs an equal paymentRequest, compared ordinally, and an info that is equal under its
        // type's default comparer.
        return ((object)this == (object?)other) || ((object?)other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<string>.Default.Equals(this.paymentRequest, other.paymentRequest) && EqualityComparer<CrossChainReceiveInfo>.Default.Equals(this.info, other.info));
    }
    protected BridgeToCashAppResponse(BridgeToCashAppResponse original) {
        this._paymentRequest = original._paymentRequest;
        this._info = original._info;
    }

    public void Deconstruct(out string paymentRequest, out CrossChainReceiveInfo info) {
        paymentRequest = this.paymentRequest;
        info = this.info;
    }
}


class FfiConverterTypeBridgeToCashAppResponse: FfiConverterRustBuffer<BridgeToCashAppResponse> {
    /// <summary>
    /// Reads paymentRequest first and then info, the same order Write uses.
    /// </summary>
    override public BridgeToCashAppResponse Read(BigEndianStream stream) {
        return new BridgeToCashAppResponse(
            paymentRequest: FfiConverterString.INSTANCE.Read(stream),
            info: FfiConverterTypeCrossChainReceiveInfo.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The total is the string's encoded size plus info's size as reported by its own converter.
    /// </summary>
    override public int AllocationSize(BridgeToCashAppResponse value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.paymentRequest) +
            FfiConverterTypeCrossChainReceiveInfo.INSTANCE.AllocationSize(value.info);
    }

    override public void Write(BridgeToCashAppResponse value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.paymentRequest, stream);
        FfiConverterTypeCrossChainReceiveInfo.INSTANCE.Write(value.info, stream);
    }
    public static FfiConverterTypeBridgeToCashAppResponse INSTANCE = new FfiConverterTypeBridgeToCashAppResponse();
}

/// <summary>
/// apiKey is required, while proxy and crossChainConfig are optional and may be null.
/// </summary>
public record BridgingConfig: IEquatable<BridgingConfig> {
    private readonly string _apiKey;
    private readonly ProxyConfig? _proxy;
    private readonly CrossChainConfig? _crossChainConfig;
    /// <summary>
    /// The optional parameters default to null, so new BridgingConfig(key) builds a config with no
    /// proxy and no cross-chain settings.
    /// </summary>
    public BridgingConfig(string @apiKey, ProxyConfig? @proxy = null, CrossChainConfig? @crossChainConfig = null) {
        
        this._apiKey = @apiKey;
        
        this._proxy = @proxy;
        
        this._crossChainConfig = @crossChainConfig;
    }

    virtual protected Type EqualityContract => typeof(BridgingConfig);
    public string apiKey {
        get { return _apiKey; }
        init { _apiKey = value; }
    }
    public ProxyConfig? proxy {
        get { return _proxy; }
        init { _proxy = value; }
    }
    public CrossChainConfig? crossChainConfig {
        get { return _crossChainConfig; }
        init { _crossChainConfig = value; }
    }

    override public string ToString() {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("BridgingConfig");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder)) {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    virtual protected bool PrintMembers(StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("apiKey = ");
        builder.Append((object) this.apiKey);
        builder.Append(", proxy = ");
        builder.Append((object?) this.proxy);
        builder.Append(", crossChainConfig = ");
        builder.Append((object?) this.crossChainConfig);
        return true;
    }

    /// <summary>
    /// Three-field order-dependent fold; a null proxy or crossChainConfig contributes 0 through the
    /// default comparer.
    /// </summary>
    override public int GetHashCode() {
        return (
    (
    EqualityComparer<Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.apiKey))
     * -1521134295 + EqualityComparer<ProxyConfig?>.Default.GetHashCode(this.proxy))
     * -1521134295 + EqualityComparer<CrossChainConfig?>.Default.GetHashCode(this.crossChainConfig);
    }

    virtual public bool Equals(BridgingConfig? other) {
        // Configs are equal only when apiKey matches ordinally and proxy and crossChainConfig are
        // both null or equal under their default comparers.
        return ((object)this == (object?)other) || ((object?)other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<string>.Default.Equals(this.apiKey, other.apiKey) && EqualityComparer<ProxyConfig?>.Default.Equals(this.proxy, other.proxy) && EqualityComparer<CrossChainConfig?>.Default.Equals(this.crossChainConfig, other.crossChainConfig));
    }
    /// <summary>
    /// Copy constructor used by with-expressions, so config with { proxy = p } keeps the same
    /// apiKey and crossChainConfig references.
    /// </summary>
    protected BridgingConfig(BridgingConfig original) {
        this._apiKey = original._apiKey;
        this._proxy = original._proxy;
        this._crossChainConfig = original._crossChainConfig;
    }

    public void Deconstruct(out string apiKey, out ProxyConfig? proxy, out CrossChainConfig? crossChainConfig) {
        apiKey = this.apiKey;
        proxy = this.proxy;
        crossChainConfig = this.crossChainConfig;
    }
}


class FfiConverterTypeBridgingConfig: FfiConverterRustBuffer<BridgingConfig> {
    /// <summary>
    /// Reads apiKey, proxy, then crossChainConfig. The optional converters return null for
    /// whichever nested config is absent.
    /// </summary>
    override public BridgingConfig Read(BigEndianStream stream) {
        return new BridgingConfig(
            apiKey: FfiConverterString.INSTANCE.Read(stream),
            proxy: FfiConverterOptionalTypeProxyConfig.INSTANCE.Read(stream),
            crossChainConfig: FfiConverterOptionalTypeCrossChainConfig.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Each optional config adds its presence marker size, plus the nested size when a value is
    /// set.
    /// </summary>
    override public int AllocationSize(BridgingConfig value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.apiKey) +
            FfiConverterOptionalTypeProxyConfig.INSTANCE.AllocationSize(value.proxy) +
            FfiConverterOptionalTypeCrossChainConfig.INSTANCE.AllocationSize(value.crossChainConfig);
    }

    /// <summary>
    /// Order must match Read. Write and AllocationSize both use the optional converters, so a null
    /// proxy is written as absent rather than skipped.
    /// </summary>
    override public void Write(BridgingConfig value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.apiKey, stream);
        FfiConverterOptionalTypeProxyConfig.INSTANCE.Write(value.proxy, stream);
        FfiConverterOptionalTypeCrossChainConfig.INSTANCE.Write(value.crossChainConfig, stream);
    }
    /// <summary>
    /// Shared instance for converting BridgingConfig values in either direction.
    /// </summary>
    public static FfiConverterTypeBridgingConfig INSTANCE = new FfiConverterTypeBridgingConfig();
}
}
