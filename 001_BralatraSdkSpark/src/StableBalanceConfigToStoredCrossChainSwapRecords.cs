/*
 * Defines three immutable records (a stable-balance config, its tokens, a payment-list query and a
 * stored cross-chain swap) and a converter for each that moves them to and from a BigEndianStream.
 * Each converter walks the record's fields in one fixed order, handing each field to the converter
 * for its type. Read, Write and AllocationSize must list the fields in that same order, because a
 * stream holds values back to back and a reader only knows where a field starts from the fields
 * before it. Nullable members go through the Optional converters, and arrays go through the
 * Sequence converters.
 */
using System;
using System.Runtime.CompilerServices;

namespace Bralatra.Sdk.Spark;



/// <summary>
/// Immutable settings record whose members can only be set through the constructor, an object
/// initializer or a `with` expression.
/// </summary>
public record StableBalanceConfig: IEquatable<StableBalanceConfig> {
    /// <summary>
    /// The array is held by reference. The record's synthesized equality compares this field by
    /// reference, so two configs built from separate arrays with equal contents are unequal, while
    /// two built from the same array are equal.
    /// </summary>
    private readonly StableBalanceToken[] _tokens;
    private readonly string? _defaultActiveLabel;
    private readonly ulong? _thresholdSats;
    private readonly uint? _maxSlippageBps;

    /// <summary>
    /// Stores the arguments as given, with no copying or checks. The three optional parameters
    /// default to null, so `new StableBalanceConfig(tokens)` leaves the label, threshold and
    /// slippage unset.
    /// </summary>
    public StableBalanceConfig(StableBalanceToken[] tokens, string? defaultActiveLabel = null, ulong? thresholdSats = null, uint? maxSlippageBps = null) {
        this._tokens = tokens;
        this._defaultActiveLabel = defaultActiveLabel;
        this._thresholdSats = thresholdSats;
        this._maxSlippageBps = maxSlippageBps;
    }

    public StableBalanceToken[] tokens {
        get { return _tokens; }
        init { _tokens = value; }
    }

    public string? defaultActiveLabel {
        get { return _defaultActiveLabel; }
        init { _defaultActiveLabel = value; }
    }

    public ulong? thresholdSats {
        get { return _thresholdSats; }
        init { _thresholdSats = value; }
    }

    public uint? maxSlippageBps {
        get { return _maxSlippageBps; }
        init { _maxSlippageBps = value; }
    }

    /// <summary>
    /// Used by `with` expressions. For example, `config with { thresholdSats = 1000 }` copies every
    /// field and then replaces only thresholdSats. The new record shares the original's tokens
    /// array, so changing an element through one is visible through the other.
    /// </summary>
    protected StableBalanceConfig(StableBalanceConfig original) {
        _tokens = original._tokens;
        _defaultActiveLabel = original._defaultActiveLabel;
        _thresholdSats = original._thresholdSats;
        _maxSlippageBps = original._maxSlippageBps;
    }

    /// <summary>
    /// Out parameters follow the constructor's order, so `var (t, l, s, b) = config;` yields
    /// tokens, label, threshold and slippage in that order.
    /// </summary>
    public void Deconstruct(out StableBalanceToken[] tokens, out string? defaultActiveLabel, out ulong? thresholdSats, out uint? maxSlippageBps) {
        tokens = this.tokens;
        defaultActiveLabel = this.defaultActiveLabel;
        thresholdSats = this.thresholdSats;
        maxSlippageBps = this.maxSlippageBps;
    }
}

/// <summary>
/// Serializes StableBalanceConfig as tokens, label, threshold, then slippage.
/// </summary>
class FfiConverterTypeStableBalanceConfig: FfiConverterRustBuffer<StableBalanceConfig> {
    /// <summary>
    /// The class declares no instance fields, so this one shared object can serve every call.
    /// </summary>
    public static FfiConverterTypeStableBalanceConfig INSTANCE = new FfiConverterTypeStableBalanceConfig();

    /// <summary>
    /// Named arguments only label the values. The reads themselves run in the textual order of the
    /// argument list, and that order must match Write below.
    /// </summary>
    public override StableBalanceConfig Read(BigEndianStream stream) {
        return new StableBalanceConfig(
            tokens: FfiConverterSequenceTypeStableBalanceToken.INSTANCE.Read(stream),
            defaultActiveLabel: FfiConverterOptionalString.INSTANCE.Read(stream),
            thresholdSats: FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            maxSlippageBps: FfiConverterOptionalUInt32.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Sums each field's size as reported by the same converters that Write uses. If a field is
    /// added to Write but not here, the computed size no longer matches the bytes written.
    /// </summary>
    public override int AllocationSize(StableBalanceConfig value) {
        return (
            FfiConverterSequenceTypeStableBalanceToken.INSTANCE.AllocationSize(value.tokens) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.defaultActiveLabel) +
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.thresholdSats) +
            FfiConverterOptionalUInt32.INSTANCE.AllocationSize(value.maxSlippageBps)
        );
    }

    /// <summary>
    /// Null optional members are handed as-is to the Optional converters, which decide how absence
    /// is encoded.
    /// </summary>
    public override void Write(StableBalanceConfig value, BigEndianStream stream) {
        FfiConverterSequenceTypeStableBalanceToken.INSTANCE.Write(value.tokens, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.defaultActiveLabel, stream);
        FfiConverterOptionalUInt64.INSTANCE.Write(value.thresholdSats, stream);
        FfiConverterOptionalUInt32.INSTANCE.Write(value.maxSlippageBps, stream);
    }
}


/// <summary>
/// Pairs a label with a token identifier. Both are strings, so the synthesized equality treats two
/// tokens with the same text as equal.
/// </summary>
public record StableBalanceToken: IEquatable<StableBalanceToken> {
    private readonly string _label;
    private readonly string _tokenIdentifier;

    public StableBalanceToken(string label, string tokenIdentifier) {
        this._label = label;
        this._tokenIdentifier = tokenIdentifier;
    }

    public string label {
        get { return _label; }
        init { _label = value; }
    }

    public string tokenIdentifier {
        get { return _tokenIdentifier; }
        init { _tokenIdentifier = value; }
    }

    protected StableBalanceToken(StableBalanceToken original) {
        _label = original._label;
        _tokenIdentifier = original._tokenIdentifier;
    }

    public void Deconstruct(out string label, out string tokenIdentifier) {
        label = this.label;
        tokenIdentifier = this.tokenIdentifier;
    }
}

class FfiConverterTypeStableBalanceToken: FfiConverterRustBuffer<StableBalanceToken> {
    public static FfiConverterTypeStableBalanceToken INSTANCE = new FfiConverterTypeStableBalanceToken();

    /// <summary>
    /// Reads two strings in a row, label first. Swapping them here without swapping them in Write
    /// would silently exchange the two values.
    /// </summary>
    public override StableBalanceToken Read(BigEndianStream stream) {
        return new StableBalanceToken(
            label: FfiConverterString.INSTANCE.Read(stream),
            tokenIdentifier: FfiConverterString.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Mirrors Write: one string size for each of the two fields.
    /// </summary>
    public override int AllocationSize(StableBalanceToken value) {
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.label) +
            FfiConverterString.INSTANCE.AllocationSize(value.tokenIdentifier)
        );
    }

    public override void Write(StableBalanceToken value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.label, stream);
        FfiConverterString.INSTANCE.Write(value.tokenIdentifier, stream);
    }
}


/// <summary>
/// Query record in which every member is nullable; null means the caller did not set that
/// criterion. The three filter arrays are compared by reference under the record's equality, as
/// with StableBalanceConfig.
/// </summary>
public record StorageListPaymentsRequest: IEquatable<StorageListPaymentsRequest> {
    private readonly PaymentType[]? _typeFilter;
    private readonly PaymentStatus[]? _statusFilter;
    private readonly AssetFilter? _assetFilter;
    private readonly StoragePaymentDetailsFilter[]? _paymentDetailsFilter;
    private readonly ulong? _fromTimestamp;
    private readonly ulong? _toTimestamp;
    private readonly uint? _offset;
    private readonly uint? _limit;
    private readonly bool? _sortAscending;

    /// <summary>
    /// Every parameter defaults to null, so `new StorageListPaymentsRequest(limit: 20)` sets only
    /// the limit and leaves the other eight members null.
    /// </summary>
    public StorageListPaymentsRequest(PaymentType[]? typeFilter = null, PaymentStatus[]? statusFilter = null, AssetFilter? assetFilter = null, StoragePaymentDetailsFilter[]? paymentDetailsFilter = null, ulong? fromTimestamp = null, ulong? toTimestamp = null, uint? offset = null, uint? limit = null, bool? sortAscending = null) {
        this._typeFilter = typeFilter;
        this._statusFilter = statusFilter;
        this._assetFilter = assetFilter;
        this._paymentDetailsFilter = paymentDetailsFilter;
        this._fromTimestamp = fromTimestamp;
        this._toTimestamp = toTimestamp;
        this._offset = offset;
        this._limit = limit;
        this._sortAscending = sortAscending;
    }

    public PaymentType[]? typeFilter {
        get { return _typeFilter; }
        init { _typeFilter = value; }
    }

    public PaymentStatus[]? statusFilter {
        get { return _statusFilter; }
        init { _statusFilter = value; }
    }

    public AssetFilter? assetFilter {
        get { return _assetFilter; }
        init { _assetFilter = value; }
    }

    public StoragePaymentDetailsFilter[]? paymentDetailsFilter {
        get { return _paymentDetailsFilter; }
        init { _paymentDetailsFilter = value; }
    }

    public ulong? fromTimestamp {
        get { return _fromTimestamp; }
        init { _fromTimestamp = value; }
    }

    public ulong? toTimestamp {
        get { return _toTimestamp; }
        init { _toTimestamp = value; }
    }

    public uint? offset {
        get { return _offset; }
        init { _offset = value; }
    }

    public uint? limit {
        get { return _limit; }
        init { _limit = value; }
    }

    public bool? sortAscending {
        get { return _sortAscending; }
        init { _sortAscending = value; }
    }

    /// <summary>
    /// Backs `with` expressions. Filter arrays and the asset filter are copied as references, not
    /// cloned.
    /// </summary>
    protected StorageListPaymentsRequest(StorageListPaymentsRequest original) {
        _typeFilter = original._typeFilter;
        _statusFilter = original._statusFilter;
        _assetFilter = original._assetFilter;
        _paymentDetailsFilter = original._paymentDetailsFilter;
        _fromTimestamp = original._fromTimestamp;
        _toTimestamp = original._toTimestamp;
        _offset = original._offset;
        _limit = original._limit;
        _sortAscending = original._sortAscending;
    }

    public void Deconstruct(out PaymentType[]? typeFilter, out PaymentStatus[]? statusFilter, out AssetFilter? assetFilter, out StoragePaymentDetailsFilter[]? paymentDetailsFilter, out ulong? fromTimestamp, out ulong? toTimestamp, out uint? offset, out uint? limit, out bool? sortAscending) {
        typeFilter = this.typeFilter;
        statusFilter = this.statusFilter;
        assetFilter = this.assetFilter;
        paymentDetailsFilter = this.paymentDetailsFilter;
        fromTimestamp = this.fromTimestamp;
        toTimestamp = this.toTimestamp;
        offset = this.offset;
        limit = this.limit;
        sortAscending = this.sortAscending;
    }
}

/// <summary>
/// Serializes the nine members in declaration order, from typeFilter through sortAscending.
/// </summary>
class FfiConverterTypeStorageListPaymentsRequest: FfiConverterRustBuffer<StorageListPaymentsRequest> {
    public static FfiConverterTypeStorageListPaymentsRequest INSTANCE = new FfiConverterTypeStorageListPaymentsRequest();

    /// <summary>
    /// Each member goes through an Optional converter, so a null member still takes part in the
    /// sequence and the positions of later fields stay fixed. The reads must keep exactly the order
    /// used by Write.
    /// </summary>
    public override StorageListPaymentsRequest Read(BigEndianStream stream) {
        return new StorageListPaymentsRequest(
            typeFilter: FfiConverterOptionalSequenceTypePaymentType.INSTANCE.Read(stream),
            statusFilter: FfiConverterOptionalSequenceTypePaymentStatus.INSTANCE.Read(stream),
            assetFilter: FfiConverterOptionalTypeAssetFilter.INSTANCE.Read(stream),
            paymentDetailsFilter: FfiConverterOptionalSequenceTypeStoragePaymentDetailsFilter.INSTANCE.Read(stream),
            fromTimestamp: FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            toTimestamp: FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            offset: FfiConverterOptionalUInt32.INSTANCE.Read(stream),
            limit: FfiConverterOptionalUInt32.INSTANCE.Read(stream),
            sortAscending: FfiConverterOptionalBoolean.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Adds the nine per-member sizes. Every term must stay in step with a call in Write, even for
    /// null members.
    /// </summary>
    public override int AllocationSize(StorageListPaymentsRequest value) {
        return (
            FfiConverterOptionalSequenceTypePaymentType.INSTANCE.AllocationSize(value.typeFilter) +
            FfiConverterOptionalSequenceTypePaymentStatus.INSTANCE.AllocationSize(value.statusFilter) +
            FfiConverterOptionalTypeAssetFilter.INSTANCE.AllocationSize(value.assetFilter) +
            FfiConverterOptionalSequenceTypeStoragePaymentDetailsFilter.INSTANCE.AllocationSize(value.paymentDetailsFilter) +
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.fromTimestamp) +
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.toTimestamp) +
            FfiConverterOptionalUInt32.INSTANCE.AllocationSize(value.offset) +
            FfiConverterOptionalUInt32.INSTANCE.AllocationSize(value.limit) +
            FfiConverterOptionalBoolean.INSTANCE.AllocationSize(value.sortAscending)
        );
    }

    /// <summary>
    /// Writes in the same order as Read: the three array-or-object filters first, then the two
    /// timestamps, offset, limit and the sort flag.
    /// </summary>
    public override void Write(StorageListPaymentsRequest value, BigEndianStream stream) {
        FfiConverterOptionalSequenceTypePaymentType.INSTANCE.Write(value.typeFilter, stream);
        FfiConverterOptionalSequenceTypePaymentStatus.INSTANCE.Write(value.statusFilter, stream);
        FfiConverterOptionalTypeAssetFilter.INSTANCE.Write(value.assetFilter, stream);
        FfiConverterOptionalSequenceTypeStoragePaymentDetailsFilter.INSTANCE.Write(value.paymentDetailsFilter, stream);
        FfiConverterOptionalUInt64.INSTANCE.Write(value.fromTimestamp, stream);
        FfiConverterOptionalUInt64.INSTANCE.Write(value.toTimestamp, stream);
        FfiConverterOptionalUInt32.INSTANCE.Write(value.offset, stream);
        FfiConverterOptionalUInt32.INSTANCE.Write(value.limit, stream);
        FfiConverterOptionalBoolean.INSTANCE.Write(value.sortAscending, stream);
    }
}


/// <summary>
/// Swap record whose members are all non-nullable. Its payload (data) and secrets are kept as plain
/// strings and are opaque to this code.
/// </summary>
public record StoredCrossChainSwap: IEquatable<StoredCrossChainSwap> {
    private readonly string _provider;
    private readonly string _id;
    private readonly bool _isTerminal;
    private readonly ulong _updatedAt;
    private readonly string _data;
    /// <summary>
    /// Held as an ordinary string. The record's synthesized ToString prints every public property,
    /// so this value appears in ToString output.
    /// </summary>
    private readonly string _secrets;

    /// <summary>
    /// Stores all six values without checks. Unlike the other records here, no parameter has a
    /// default, so every member must be supplied.
    /// </summary>
    public StoredCrossChainSwap(string provider, string id, bool isTerminal, ulong updatedAt, string data, string secrets) {
        this._provider = provider;
        this._id = id;
        this._isTerminal = isTerminal;
        this._updatedAt = updatedAt;
        this._data = data;
        this._secrets = secrets;
    }

    public string provider {
        get { return _provider; }
        init { _provider = value; }
    }

    public string id {
        get { return _id; }
        init { _id = value; }
    }

    public bool isTerminal {
        get { return _isTerminal; }
        init { _isTerminal = value; }
    }

    public ulong updatedAt {
        get { return _updatedAt; }
        init { _updatedAt = value; }
    }

    public string data {
        get { return _data; }
        init { _data = value; }
    }

    public string secrets {
        get { return _secrets; }
        init { _secrets = value; }
    }

    /// <summary>
    /// Used by `with`. For example, `swap with { isTerminal = true }` keeps provider, id,
    /// updatedAt, data and secrets, and changes only the flag.
    /// </summary>
    protected StoredCrossChainSwap(StoredCrossChainSwap original) {
        _provider = original._provider;
        _id = original._id;
        _isTerminal = original._isTerminal;
        _updatedAt = original._updatedAt;
        _data = original._data;
        _secrets = original._secrets;
    }

    public void Deconstruct(out string provider, out string id, out bool isTerminal, out ulong updatedAt, out string data, out string secrets) {
        provider = this.provider;
        id = this.id;
        isTerminal = this.isTerminal;
        updatedAt = this.updatedAt;
        data = this.data;
        secrets = this.secrets;
    }
}

class FfiConverterTypeStoredCrossChainSwap: FfiConverterRustBuffer<StoredCrossChainSwap> {
    public static FfiConverterTypeStoredCrossChainSwap INSTANCE = new FfiConverterTypeStoredCrossChainSwap();

    /// <summary>
    /// Reads provider, id, the terminal flag, the timestamp, data and secrets in that order. The
    /// flag and timestamp use the plain Boolean and UInt64 converters because neither can be
    /// absent.
    /// </summary>
    public override StoredCrossChainSwap Read(BigEndianStream stream) {
        return new StoredCrossChainSwap(
            provider: FfiConverterString.INSTANCE.Read(stream),
            id: FfiConverterString.INSTANCE.Read(stream),
            isTerminal: FfiConverterBoolean.INSTANCE.Read(stream),
            updatedAt: FfiConverterUInt64.INSTANCE.Read(stream),
            data: FfiConverterString.INSTANCE.Read(stream),
            secrets: FfiConverterString.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Mirrors Write term for term. The two fixed-type members go through their own converters here
    /// as well, rather than being added as hard-coded sizes.
    /// </summary>
    public override int AllocationSize(StoredCrossChainSwap value) {
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.provider) +
            FfiConverterString.INSTANCE.AllocationSize(value.id) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.isTerminal) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.updatedAt) +
            FfiConverterString.INSTANCE.AllocationSize(value.data) +
            FfiConverterString.INSTANCE.AllocationSize(value.secrets)
        );
    }

    /// <summary>
    /// Writes the six members in the same order Read expects, with secrets last.
    /// </summary>
    public override void Write(StoredCrossChainSwap value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.provider, stream);
        FfiConverterString.INSTANCE.Write(value.id, stream);
        FfiConverterBoolean.INSTANCE.Write(value.isTerminal, stream);
        FfiConverterUInt64.INSTANCE.Write(value.updatedAt, stream);
        FfiConverterString.INSTANCE.Write(value.data, stream);
        FfiConverterString.INSTANCE.Write(value.secrets, stream);
    }
}
