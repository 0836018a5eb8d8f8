/*
 * Defines immutable records for cross-chain assets, address details, configuration and receive
 * quotes, plus converters that turn several of these records, and a token-allowance response, into
 * bytes on a BigEndianStream and back. Each converter handles its fields in one fixed order. Read
 * must consume fields in exactly the order Write emits them, or every later field is misread.
 * AllocationSize adds up the per-field sizes so a caller can size a buffer before writing. Each
 * record implements value equality, hashing, printing, copying and positional deconstruction by
 * hand over its private fields. Each converter is reached through its static INSTANCE field.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Text;

namespace Bralatra.Sdk.Spark;

/// <summary>
/// The response has a single field, so its encoding is exactly the encoding of one TokenAllowance,
/// with no added header or length prefix.
/// </summary>
internal class FfiConverterTypeCreateTokenAllowanceResponse : FfiConverterRustBuffer<CreateTokenAllowanceResponse> {
    /// <summary>
    /// Public static instance that callers share; the converter declares no fields of its own, so
    /// sharing it carries no per-call state.
    /// </summary>
    public static FfiConverterTypeCreateTokenAllowanceResponse INSTANCE = new ();

    /// <summary>
    /// Builds the response straight from one TokenAllowance read at the stream's current position;
    /// any error from that nested read passes through unchanged.
    /// </summary>
    public override CreateTokenAllowanceResponse Read(BigEndianStream stream) {
        return new CreateTokenAllowanceResponse(
            allowance: FfiConverterTypeTokenAllowance.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The size equals the nested allowance's size because no other bytes are written for this
    /// type.
    /// </summary>
    public override int AllocationSize(CreateTokenAllowanceResponse value) {
        return FfiConverterTypeTokenAllowance.INSTANCE.AllocationSize(value.allowance);
    }

    /// <summary>
    /// Must stay the mirror of Read: if a field were added here, Read would need the same field in
    /// the same position.
    /// </summary>
    public override void Write(CreateTokenAllowanceResponse value, BigEndianStream stream) {
        FfiConverterTypeTokenAllowance.INSTANCE.Write(value.allowance, stream);
    }
}

/// <summary>
/// Pairs an asset with route limits; two instances are equal only when both fields match and both
/// objects have the same EqualityContract type.
/// </summary>
public record CrossChainAcceptedAsset: IEquatable<CrossChainAcceptedAsset>
{
    /// <summary>
    /// Backing fields are readonly and set only by constructors or init accessors, so an instance
    /// never changes after construction.
    /// </summary>
    private readonly SparkAsset _asset;
    private readonly CrossChainRouteLimits _limits;
    public CrossChainAcceptedAsset(SparkAsset asset, CrossChainRouteLimits limits)
    {
        _asset = asset;
        _limits = limits;
    }

    /// <summary>
    /// Reports the runtime record type used in Equals and GetHashCode; a derived record that
    /// overrides it returns its own type, so it never compares equal to a plain
    /// CrossChainAcceptedAsset with the same fields.
    /// </summary>
    protected virtual Type EqualityContract
    {
        get
        {
            return typeof(CrossChainAcceptedAsset);
        }
    }
    public SparkAsset asset
    {
        get
        {
            return _asset;
        }

        // Init-only, so the field can be set only during object creation or in a with-expression,
        // which first copies through the protected copy constructor and then applies this setter.
        init
        {
            _asset = value;
        }
    }
    public CrossChainRouteLimits limits
    {
        get
        {
            return _limits;
        }

        init
        {
            _limits = value;
        }
    }
    /// <summary>
    /// Produces text shaped like "CrossChainAcceptedAsset { asset = A, limits = L }". PrintMembers
    /// always returns true here, so the space before the closing brace is always added.
    /// </summary>
    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("CrossChainAcceptedAsset");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }

        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    protected virtual bool PrintMembers(StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException instead of overflowing the stack when nested
        // members recurse deeply while printing.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("asset = ");
        // The object cast routes to Append(object), which appends the value's ToString text, or
        // nothing when the value is null.
        builder.Append((object)asset);
        builder.Append(", limits = ");
        builder.Append((object)limits);
        return true;
    }

    /// <summary>
    /// Hash of the contract type, then for each field: multiply the running value by -1521134295
    /// and add the field's hash. With hashes h0, h1, h2 the result is (h0*k + h1)*k + h2 with k =
    /// -1521134295, and int overflow wraps around. Field order matters, so swapped values hash
    /// differently.
    /// </summary>
    public override int GetHashCode()
    {
        return (EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<SparkAsset>.Default.GetHashCode(_asset)) * -1521134295 + EqualityComparer<CrossChainRouteLimits>.Default.GetHashCode(_limits);
    }

    /// <summary>
    /// The reference check returns early for the same object. Otherwise fields are compared left to
    /// right with default comparers, and the comparison stops at the first mismatch.
    /// </summary>
    public virtual bool Equals(CrossChainAcceptedAsset? other)
    {
        if ((object)this == other)
        {
            return true;
        }

        if ((object)other != null && EqualityContract == other.EqualityContract && EqualityComparer<SparkAsset>.Default.Equals(_asset, other._asset))
        {
            return EqualityComparer<CrossChainRouteLimits>.Default.Equals(_limits, other._limits);
        }

        return false;
    }

    /// <summary>
    /// Copy constructor used by with-expressions; it copies field values, so reference-typed
    /// members are shared between the original and the copy.
    /// </summary>
    protected CrossChainAcceptedAsset(CrossChainAcceptedAsset original)
    {
        _asset = original._asset;
        _limits = original._limits;
    }

    /// <summary>
    /// Enables positional syntax such as var (asset, limits) = item; the outputs come from the
    /// public properties.
    /// </summary>
    public void Deconstruct(out SparkAsset asset, out CrossChainRouteLimits limits)
    {
        asset = this.asset;
        limits = this.limits;
    }
}

/// <summary>
/// Wire layout is the asset followed by the limits, with nothing between them.
/// </summary>
internal class FfiConverterTypeCrossChainAcceptedAsset : FfiConverterRustBuffer<CrossChainAcceptedAsset> {
    public static FfiConverterTypeCrossChainAcceptedAsset INSTANCE = new ();

    /// <summary>
    /// Constructor arguments are evaluated in source order, so the asset is read from the stream
    /// before the limits, matching Write.
    /// </summary>
    public override CrossChainAcceptedAsset Read(BigEndianStream stream) {
        return new CrossChainAcceptedAsset(
            asset: FfiConverterTypeSparkAsset.INSTANCE.Read(stream),
            limits: FfiConverterOptionalTypeCrossChainRouteLimits.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The total is the sum of the two field sizes; Write produces no other bytes.
    /// </summary>
    public override int AllocationSize(CrossChainAcceptedAsset value) {
        return 
            FfiConverterTypeSparkAsset.INSTANCE.AllocationSize(value.asset) +
            FfiConverterOptionalTypeCrossChainRouteLimits.INSTANCE.AllocationSize(value.limits);
    }

    /// <summary>
    /// Write order asset then limits; changing it breaks the layout Read expects.
    /// </summary>
    public override void Write(CrossChainAcceptedAsset value, BigEndianStream stream) {
        FfiConverterTypeSparkAsset.INSTANCE.Write(value.asset, stream);
        FfiConverterOptionalTypeCrossChainRouteLimits.INSTANCE.Write(value.limits, stream);
    }
}

/// <summary>
/// Describes a cross-chain address: address and family are always present, while contract address,
/// chain id and amount are nullable and may be absent.
/// </summary>
public record CrossChainAddressDetails: IEquatable<CrossChainAddressDetails>
{
    private readonly String _address;
    private readonly CrossChainAddressFamily _addressFamily;
    private readonly string? _contractAddress;
    private readonly ulong? _chainId;
    /// <summary>
    /// Stored as a nullable BigInteger, but it is encoded through the optional u128 converter.
    /// </summary>
    private readonly BigInteger? _amount;
    public CrossChainAddressDetails(String address, CrossChainAddressFamily addressFamily, string? contractAddress, ulong? chainId, BigInteger? amount)
    {
        _address = address;
        _addressFamily = addressFamily;
        _contractAddress = contractAddress;
        _chainId = chainId;
        _amount = amount;
    }

    /// <summary>
    /// Same role as in the other records: Equals returns false when the two objects have different
    /// runtime record types.
    /// </summary>
    protected virtual Type EqualityContract
    {
        get
        {
            return typeof(CrossChainAddressDetails);
        }
    }
    public String address
    {
        get
        {
            return _address;
        }

        init
        {
            _address = value;
        }
    }
    public CrossChainAddressFamily addressFamily
    {
        get
        {
            return _addressFamily;
        }

        init
        {
            _addressFamily = value;
        }
    }
    public string? contractAddress
    {
        get
        {
            return _contractAddress;
        }

        init
        {
            _contractAddress = value;
        }
    }
    public ulong? chainId
    {
        get
        {
            return _chainId;
        }

        init
        {
            _chainId = value;
        }
    }
    public BigInteger? amount
    {
        get
        {
            return _amount;
        }

        init
        {
            _amount = value;
        }
    }
    /// <summary>
    /// Output is "CrossChainAddressDetails { address = ..., addressFamily = ..., contractAddress =
    /// ..., chainId = ..., amount = ... }" with all five members listed.
    /// </summary>
    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("CrossChainAddressDetails");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }

        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    protected virtual bool PrintMembers(StringBuilder builder)
    {
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("address = ");
        builder.Append((object)address);
        builder.Append(", addressFamily = ");
        builder.Append(addressFamily.ToString());
        builder.Append(", contractAddress = ");
        // A null contract address appends nothing, so the text shows "contractAddress = " followed
        // directly by the next separator.
        builder.Append((object)contractAddress);
        builder.Append(", chainId = ");
        // For an absent value, Nullable ToString returns an empty string, so a missing chain id
        // prints as "chainId = " with nothing after it; the same holds for amount.
        builder.Append(chainId.ToString());
        builder.Append(", amount = ");
        builder.Append(amount.ToString());
        return true;
    }

    public override int GetHashCode()
    {
        // Six-step hash chain (contract type plus five fields) using the same multiply-and-add
        // combination as the other records, so any field change usually changes the hash.
        return ((((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<String>.Default.GetHashCode(_address)) * -1521134295 + EqualityComparer<CrossChainAddressFamily>.Default.GetHashCode(_addressFamily)) * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(_contractAddress)) * -1521134295 + EqualityComparer<ulong?>.Default.GetHashCode(_chainId)) * -1521134295 + EqualityComparer<BigInteger?>.Default.GetHashCode(_amount);
    }

    public virtual bool Equals(CrossChainAddressDetails? other)
    {
        if ((object)this == other)
        {
            return true;
        }

        // Strings compare with the default comparer, which is ordinal and case-sensitive, so
        // addresses that differ only in letter case are unequal. Two null optional values count as
        // equal.
        if ((object)other != null && EqualityContract == other.EqualityContract && EqualityComparer<String>.Default.Equals(_address, other._address) && EqualityComparer<CrossChainAddressFamily>.Default.Equals(_addressFamily, other._addressFamily) && EqualityComparer<string?>.Default.Equals(_contractAddress, other._contractAddress) && EqualityComparer<ulong?>.Default.Equals(_chainId, other._chainId))
        {
            return EqualityComparer<BigInteger?>.Default.Equals(_amount, other._amount);
        }

        return false;
    }

    /// <summary>
    /// Copies all five fields for with-expressions; nullable values are copied as they stand,
    /// including absent ones.
    /// </summary>
    protected CrossChainAddressDetails(CrossChainAddressDetails original)
    {
        _address = original._address;
        _addressFamily = original._addressFamily;
        _contractAddress = original._contractAddress;
        _chainId = original._chainId;
        _amount = original._amount;
    }

    public void Deconstruct(out String address, out CrossChainAddressFamily addressFamily, out string? contractAddress, out ulong? chainId, out BigInteger? amount)
    {
        address = this.address;
        addressFamily = this.addressFamily;
        contractAddress = this.contractAddress;
        chainId = this.chainId;
        amount = this.amount;
    }
}

/// <summary>
/// Wire layout, in order: address, family, optional contract address, optional chain id, optional
/// amount.
/// </summary>
internal class FfiConverterTypeCrossChainAddressDetails : FfiConverterRustBuffer<CrossChainAddressDetails> {
    public static FfiConverterTypeCrossChainAddressDetails INSTANCE = new ();

    /// <summary>
    /// Named arguments here follow the constructor's parameter order, so the stream is consumed
    /// address, family, contract address, chain id, amount, the same order Write uses.
    /// </summary>
    public override CrossChainAddressDetails Read(BigEndianStream stream) {
        return new CrossChainAddressDetails(
            address: FfiConverterString.INSTANCE.Read(stream),
            addressFamily: FfiConverterTypeCrossChainAddressFamily.INSTANCE.Read(stream),
            contractAddress: FfiConverterOptionalString.INSTANCE.Read(stream),
            chainId: FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            amount: FfiConverterOptionalTypeu128.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Each optional converter sizes its own value, including the cases where that value is null.
    /// </summary>
    public override int AllocationSize(CrossChainAddressDetails value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.address) +
            FfiConverterTypeCrossChainAddressFamily.INSTANCE.AllocationSize(value.addressFamily) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.contractAddress) +
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.chainId) +
            FfiConverterOptionalTypeu128.INSTANCE.AllocationSize(value.amount);
    }

    /// <summary>
    /// Any change to this order must be made in Read as well, or later fields decode from the wrong
    /// bytes.
    /// </summary>
    public override void Write(CrossChainAddressDetails value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.address, stream);
        FfiConverterTypeCrossChainAddressFamily.INSTANCE.Write(value.addressFamily, stream);
        FfiConverterOptionalString.INSTANCE.Write(value.contractAddress, stream);
        FfiConverterOptionalUInt64.INSTANCE.Write(value.chainId, stream);
        FfiConverterOptionalTypeu128.INSTANCE.Write(value.amount, stream);
    }
}

/// <summary>
/// Holds two optional defaults; new CrossChainConfig() leaves both null, and both parameters are
/// optional so callers can give either by name.
/// </summary>
public record CrossChainConfig: IEquatable<CrossChainConfig>
{
    private readonly uint? _defaultSlippageBps;
    private readonly uint? _defaultTargetOverpayBps;
    /// <summary>
    /// The parameters default to null, so callers may pass only the value they want to set.
    /// </summary>
    public CrossChainConfig(uint? defaultSlippageBps = null, uint? defaultTargetOverpayBps = null)
    {
        _defaultSlippageBps = defaultSlippageBps;
        _defaultTargetOverpayBps = defaultTargetOverpayBps;
    }

    protected virtual Type EqualityContract
    {
        get
        {
            return typeof(CrossChainConfig);
        }
    }
    public uint? defaultSlippageBps
    {
        get
        {
            return _defaultSlippageBps;
        }

        init
        {
            _defaultSlippageBps = value;
        }
    }
    public uint? defaultTargetOverpayBps
    {
        get
        {
            return _defaultTargetOverpayBps;
        }

        init
        {
            _defaultTargetOverpayBps = value;
        }
    }
    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("CrossChainConfig");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }

        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    protected virtual bool PrintMembers(StringBuilder builder)
    {
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("defaultSlippageBps = ");
        // A null value prints as an empty string after the label.
        builder.Append(defaultSlippageBps.ToString());
        builder.Append(", defaultTargetOverpayBps = ");
        builder.Append(defaultTargetOverpayBps.ToString());
        return true;
    }

    public override int GetHashCode()
    {
        // Three-term hash: contract type, then the two optional values.
        return (EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<uint?>.Default.GetHashCode(_defaultSlippageBps)) * -1521134295 + EqualityComparer<uint?>.Default.GetHashCode(_defaultTargetOverpayBps);
    }

    /// <summary>
    /// Null and a set value are unequal, and two nulls are equal, according to the default comparer
    /// for uint?.
    /// </summary>
    public virtual bool Equals(CrossChainConfig? other)
    {
        if ((object)this == other)
        {
            return true;
        }

        if ((object)other != null && EqualityContract == other.EqualityContract && EqualityComparer<uint?>.Default.Equals(_defaultSlippageBps, other._defaultSlippageBps))
        {
            return EqualityComparer<uint?>.Default.Equals(_defaultTargetOverpayBps, other._defaultTargetOverpayBps);
        }

        return false;
    }

    protected CrossChainConfig(CrossChainConfig original)
    {
        _defaultSlippageBps = original._defaultSlippageBps;
        _defaultTargetOverpayBps = original._defaultTargetOverpayBps;
    }

    public void Deconstruct(out uint? defaultSlippageBps, out uint? defaultTargetOverpayBps)
    {
        defaultSlippageBps = this.defaultSlippageBps;
        defaultTargetOverpayBps = this.defaultTargetOverpayBps;
    }
}

/// <summary>
/// Both fields use the optional UInt32 converter, one after the other, with defaultSlippageBps
/// first.
/// </summary>
internal class FfiConverterTypeCrossChainConfig : FfiConverterRustBuffer<CrossChainConfig> {
    public static FfiConverterTypeCrossChainConfig INSTANCE = new ();

    /// <summary>
    /// Reads defaultSlippageBps before defaultTargetOverpayBps, matching the order Write uses.
    /// </summary>
    public override CrossChainConfig Read(BigEndianStream stream) {
        return new CrossChainConfig(
            defaultSlippageBps: FfiConverterOptionalUInt32.INSTANCE.Read(stream),
            defaultTargetOverpayBps: FfiConverterOptionalUInt32.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Total size is the sum of the two optional-field sizes.
    /// </summary>
    public override int AllocationSize(CrossChainConfig value) {
        return 
            FfiConverterOptionalUInt32.INSTANCE.AllocationSize(value.defaultSlippageBps) +
            FfiConverterOptionalUInt32.INSTANCE.AllocationSize(value.defaultTargetOverpayBps);
    }

    /// <summary>
    /// Writes defaultSlippageBps before defaultTargetOverpayBps; Read depends on this order.
    /// </summary>
    public override void Write(CrossChainConfig value, BigEndianStream stream) {
        FfiConverterOptionalUInt32.INSTANCE.Write(value.defaultSlippageBps, stream);
        FfiConverterOptionalUInt32.INSTANCE.Write(value.defaultTargetOverpayBps, stream);
    }
}

/// <summary>
/// Receive quote with ten fields; serviceFeeAssetDecimals is the only nullable one, and every other
/// field is expected to be present.
/// </summary>
public record CrossChainReceiveInfo: IEquatable<CrossChainReceiveInfo>
{
    private readonly string _quoteId;
    private readonly string _depositAddress;
    /// <summary>
    /// Amounts use BigInteger, so they have no fixed upper bound in this type.
    /// </summary>
    private readonly BigInteger _depositAmount;
    private readonly BigInteger _expectedReceivedAmount;
    private readonly string _destinationAsset;
    private readonly string _tokenIdentifier;
    private readonly BigInteger _serviceFeeAmount;
    private readonly string _serviceFeeAsset;
    /// <summary>
    /// Nullable, unlike the other fields, so consumers must handle a missing value.
    /// </summary>
    private readonly uint? _serviceFeeAssetDecimals;
    /// <summary>
    /// Stored as an unsigned 64-bit value; this type does not check it against any clock.
    /// </summary>
    private readonly ulong _expiresAt;
    public CrossChainReceiveInfo(string quoteId, string depositAddress, BigInteger depositAmount, BigInteger expectedReceivedAmount, string destinationAsset, string tokenIdentifier, BigInteger serviceFeeAmount, string serviceFeeAsset, uint? serviceFeeAssetDecimals, ulong expiresAt)
    {
        _quoteId = quoteId;
        _depositAddress = depositAddress;
        _depositAmount = depositAmount;
        _expectedReceivedAmount = expectedReceivedAmount;
        _destinationAsset = destinationAsset;
        _tokenIdentifier = tokenIdentifier;
        _serviceFeeAmount = serviceFeeAmount;
        _serviceFeeAsset = serviceFeeAsset;
        _serviceFeeAssetDecimals = serviceFeeAssetDecimals;
        _expiresAt = expiresAt;
    }

    protected virtual Type EqualityContract
    {
        get
        {
            return typeof(CrossChainReceiveInfo);
        }
    }
    public string quoteId
    {
        get
        {
            return _quoteId;
        }

        init
        {
            _quoteId = value;
        }
    }
    public string depositAddress
    {
        get
        {
            return _depositAddress;
        }

        init
        {
            _depositAddress = value;
        }
    }
    public BigInteger depositAmount
    {
        get
        {
            return _depositAmount;
        }

        init
        {
            _depositAmount = value;
        }
    }
    public BigInteger expectedReceivedAmount
    {
        get
        {
            return _expectedReceivedAmount;
        }

        init
        {
            _expectedReceivedAmount = value;
        }
    }
    public string destinationAsset
    {
        get
        {
            return _destinationAsset;
        }

        init
        {
            _destinationAsset = value;
        }
    }
    public string tokenIdentifier
    {
        get
        {
            return _tokenIdentifier;
        }

        init
        {
            _tokenIdentifier = value;
        }
    }
    public BigInteger serviceFeeAmount
    {
        get
        {
            return _serviceFeeAmount;
        }

        init
        {
            _serviceFeeAmount = value;
        }
    }
    public string serviceFeeAsset
    {
        get
        {
            return _serviceFeeAsset;
        }

        init
        {
            _serviceFeeAsset = value;
        }
    }
    public uint? serviceFeeAssetDecimals
    {
        get
        {
            return _serviceFeeAssetDecimals;
        }

        init
        {
            _serviceFeeAssetDecimals = value;
        }
    }
    public ulong expiresAt
    {
        get
        {
            return _expiresAt;
        }

        init
        {
            _expiresAt = value;
        }
    }
    /// <summary>
    /// Prints all ten members in declaration order inside "CrossChainReceiveInfo { ... }".
    /// </summary>
    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("CrossChainReceiveInfo");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }

        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    protected virtual bool PrintMembers(StringBuilder builder)
    {
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("quoteId = ");
        builder.Append((object)quoteId);
        builder.Append(", depositAddress = ");
        builder.Append((object)depositAddress);
        builder.Append(", depositAmount = ");
        // BigInteger ToString gives the decimal digits of the amount.
        builder.Append(depositAmount.ToString());
        builder.Append(", expectedReceivedAmount = ");
        builder.Append(expectedReceivedAmount.ToString());
        builder.Append(", destinationAsset = ");
        builder.Append((object)destinationAsset);
        builder.Append(", tokenIdentifier = ");
        builder.Append((object)tokenIdentifier);
        builder.Append(", serviceFeeAmount = ");
        builder.Append(serviceFeeAmount.ToString());
        builder.Append(", serviceFeeAsset = ");
        builder.Append((object)serviceFeeAsset);
        builder.Append(", serviceFeeAssetDecimals = ");
        // A missing decimals value prints as an empty string after the label.
        builder.Append(serviceFeeAssetDecimals.ToString());
        builder.Append(", expiresAt = ");
        builder.Append(expiresAt.ToString());
        return true;
    }

    public override int GetHashCode()
    {
        // Eleven-term chain (contract type plus ten fields) folded with the same constant; because
        // the order is fixed, swapping the depositAmount and serviceFeeAmount values generally
        // changes the hash.
        return (((((((((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_quoteId)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_depositAddress)) * -1521134295 + EqualityComparer<BigInteger>.Default.GetHashCode(_depositAmount)) * -1521134295 + EqualityComparer<BigInteger>.Default.GetHashCode(_expectedReceivedAmount)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_destinationAsset)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_tokenIdentifier)) * -1521134295 + EqualityComparer<BigInteger>.Default.GetHashCode(_serviceFeeAmount)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_serviceFeeAsset)) * -1521134295 + EqualityComparer<uint?>.Default.GetHashCode(_serviceFeeAssetDecimals)) * -1521134295 + EqualityComparer<ulong>.Default.GetHashCode(_expiresAt);
    }

    public virtual bool Equals(CrossChainReceiveInfo? other)
    {
        if ((object)this == other)
        {
            return true;
        }

        // Checks all fields in declaration order and stops at the first mismatch; expiresAt is
        // checked last, on the line below.
        if ((object)other != null && EqualityContract == other.EqualityContract && EqualityComparer<string>.Default.Equals(_quoteId, other._quoteId) && EqualityComparer<string>.Default.Equals(_depositAddress, other._depositAddress) && EqualityComparer<BigInteger>.Default.Equals(_depositAmount, other._depositAmount) && EqualityComparer<BigInteger>.Default.Equals(_expectedReceivedAmount, other._expectedReceivedAmount) && EqualityComparer<string>.Default.Equals(_destinationAsset, other._destinationAsset) && EqualityComparer<string>.Default.Equals(_tokenIdentifier, other._tokenIdentifier) && EqualityComparer<BigInteger>.Default.Equals(_serviceFeeAmount, other._serviceFeeAmount) && EqualityComparer<string>.Default.Equals(_serviceFeeAsset, other._serviceFeeAsset) && EqualityComparer<uint?>.Default.Equals(_serviceFeeAssetDecimals, other._serviceFeeAssetDecimals))
        {
            return EqualityComparer<ulong>.Default.Equals(_expiresAt, other._expiresAt);
        }

        return false;
    }

    /// <summary>
    /// Used by with-expressions; an expression such as quote with { expiresAt = x } copies every
    /// field here and then replaces only expiresAt through its init accessor.
    /// </summary>
    protected CrossChainReceiveInfo(CrossChainReceiveInfo original)
    {
        _quoteId = original._quoteId;
        _depositAddress = original._depositAddress;
        _depositAmount = original._depositAmount;
        _expectedReceivedAmount = original._expectedReceivedAmount;
        _destinationAsset = original._destinationAsset;
        _tokenIdentifier = original._tokenIdentifier;
        _serviceFeeAmount = original._serviceFeeAmount;
        _serviceFeeAsset = original._serviceFeeAsset;
        _serviceFeeAssetDecimals = original._serviceFeeAssetDecimals;
        _expiresAt = original._expiresAt;
    }

    /// <summary>
    /// Deconstructs into all ten values in declaration order, so positional patterns must list the
    /// ten variables in that same order.
    /// </summary>
    public void Deconstruct(out string quoteId, out string depositAddress, out BigInteger depositAmount, out BigInteger expectedReceivedAmount, out string destinationAsset, out string tokenIdentifier, out BigInteger serviceFeeAmount, out string serviceFeeAsset, out uint? serviceFeeAssetDecimals, out ulong expiresAt)
    {
        quoteId = this.quoteId;
        depositAddress = this.depositAddress;
        depositAmount = this.depositAmount;
        expectedReceivedAmount = this.expectedReceivedAmount;
        destinationAsset = this.destinationAsset;
        tokenIdentifier = this.tokenIdentifier;
        serviceFeeAmount = this.serviceFeeAmount;
        serviceFeeAsset = this.serviceFeeAsset;
        serviceFeeAssetDecimals = this.serviceFeeAssetDecimals;
        expiresAt = this.expiresAt;
    }
}
