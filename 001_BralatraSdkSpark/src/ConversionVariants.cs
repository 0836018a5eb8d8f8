/*
 * Moves conversion-related enums and tagged-union records across a foreign-function boundary as
 * big-endian byte streams. Each converter class offers Read, AllocationSize and Write. Read takes
 * a 4-byte int tag and then each field in a fixed order. AllocationSize adds 4 bytes for that tag
 * to the size of each field. Write emits the tag and then the fields in the same order as Read.
 * The three methods must stay in step, field for field, or every value after the first mismatch is
 * misread. Nested values are handled by the shared INSTANCE singletons of other converters
 * (string, optional, u128, status, purpose).
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Text;

namespace Bralatra.Sdk.Spark {





/// <summary>
/// Each member's position sets its wire value: the converter writes the position plus one.
/// Reordering or inserting a member therefore changes what the other side receives.
/// </summary>
public enum ConversionProvider
{
    
    INTERNAL,
    ORCHESTRA
}

/// <summary>
/// Encodes ConversionProvider as a single 4-byte int holding the member's position plus one.
/// </summary>
class FfiConverterTypeConversionProvider: FfiConverterRustBuffer<ConversionProvider> {
    /// <summary>
    /// Shared instance, so callers never need to create a converter.
    /// </summary>
    public static FfiConverterTypeConversionProvider INSTANCE = new FfiConverterTypeConversionProvider();

    public override ConversionProvider Read(BigEndianStream stream) {
        // Subtracting one undoes the shift applied in Write. For example, wire value 1 becomes 0
        // (INTERNAL) and 2 becomes 1 (ORCHESTRA), while wire value 0 becomes -1.
        var value = stream.ReadInt() - 1;
        // A cast from int to enum never fails in C#, so this check is what rejects out-of-range
        // input such as the -1 from wire value 0.
        if (Enum.IsDefined(typeof(ConversionProvider), value)) {
            return (ConversionProvider)value;
        }
        // The message shows the value after the shift, so wire value 5 is reported as 4.
        throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeConversionProvider.Read()", value));
    }

    public override int AllocationSize(ConversionProvider value) {
        // Only the tag int is written, so the size is fixed whatever the value.
        return 4;
    }

    public override void Write(ConversionProvider value, BigEndianStream stream) {

        // ORCHESTRA (position 1) is written as 2, matching the minus one in Read.
        stream.WriteInt((int)value + 1);
    }



}



/**
 * Purpose for a conversion operation.
 */
public record ConversionPurpose
{
    /// <summary>
    /// Builds the text by hand. Because the base PrintMembers returns false, no extra space is
    /// added, and a plain instance prints as "ConversionPurpose { }".
    /// </summary>
    public override string ToString()
    {
        StringBuilder __builder = new StringBuilder();
        __builder.Append("ConversionPurpose");
            __builder.Append(" { ");
        if (PrintMembers(__builder)) {
            __builder.Append(' ');
        }
        __builder.Append('}');
        return __builder.ToString();
    }
    /// <summary>
    /// Returning false tells ToString that no members were written, so it skips the separating
    /// space.
    /// </summary>
    protected virtual bool PrintMembers(StringBuilder builder) { 
                return false; 
    }
    /// <summary>
    /// The hash uses only the runtime type, so two instances of the same type always hash the same.
    /// This agrees with Equals, which compares nothing else.
    /// </summary>
    public override int GetHashCode()
    {
        return EqualityComparer<Type>.Default.GetHashCode(EqualityContract);
    }

/// <summary>
/// Two values are equal exactly when they are non-null and of the same runtime type, since the base
/// has no fields to compare.
/// </summary>
public virtual bool Equals(ConversionPurpose? other)
        {
    return !(other is null) && EqualityContract == other.EqualityContract;
    }
    /// <summary>
    /// Copy constructor used by `with` expressions and by the derived copy constructors. The base
    /// has no state, so there is nothing to copy.
    /// </summary>
    protected ConversionPurpose(ConversionPurpose original)
    {
        }


    /// <summary>
    /// Being public, this lets a bare ConversionPurpose be created. The converter has no tag for
    /// one and throws on it in AllocationSize and Write.
    /// </summary>
    public ConversionPurpose()
    {
    }
    /**
     * For conversions made to complete an ongoing payment
     */
    public record OngoingPayment(string paymentRequest) : ConversionPurpose
{
    /// <summary>
    /// Init-only property filled from the primary constructor parameter. It can be set only at
    /// construction or in a `with` expression.
    /// </summary>
    public string paymentRequest { get; init; } = paymentRequest;
    

        public override int GetHashCode()
        {
            // Combines the type's hash with the string's hash using a fixed multiplier, so the
            // same request text under a different variant type gives a different hash. A null
            // paymentRequest hashes through the default comparer without throwing.
            return EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.paymentRequest);
        }

    public virtual bool Equals(OngoingPayment? other)
        {
    // Both the runtime type and the request string must match. String comparison is ordinal by
    // value, and two null strings count as equal.
    return !(other is null) && EqualityContract == other.EqualityContract && EqualityComparer<string>.Default.Equals(this.paymentRequest, other.paymentRequest);
            }
    /// <summary>
    /// Carries paymentRequest over so a `with` copy keeps it unless it is overridden.
    /// </summary>
    protected OngoingPayment(OngoingPayment original) : base(original)
    {
        this.paymentRequest = original.paymentRequest;
    }
    /**
     * Deconstruction
     */
        public void Deconstruct(out string paymentRequest)
        {
            // This Deconstruct makes the positional pattern `OngoingPayment(var paymentRequest)`
            // in the converter below work.
            paymentRequest = this.paymentRequest;
        }
}
    /**
     * For self-transfers between different payment method types
     */
    public record SelfTransfer() : ConversionPurpose
{
    

    

    /// <summary>
    /// SelfTransfer has no fields, so any two SelfTransfer instances are equal.
    /// </summary>
    public virtual bool Equals(SelfTransfer? other)
        {
    return !(other is null) && EqualityContract == other.EqualityContract;
            }
    /// <summary>
    /// Nothing to copy beyond the base, which itself holds nothing.
    /// </summary>
    protected SelfTransfer(SelfTransfer original) : base(original)
    {
    }
}
    /**
     * For auto conversion caused by conversion options
     */
    public record AutoConversion() : ConversionPurpose
{
    

    

    /// <summary>
    /// AutoConversion has no fields, so equality depends only on the runtime type.
    /// </summary>
    public virtual bool Equals(AutoConversion? other)
        {
    return !(other is null) && EqualityContract == other.EqualityContract;
            }
    protected AutoConversion(AutoConversion original) : base(original)
    {
    }
}
}

/// <summary>
/// Tagged encoding for ConversionPurpose: tag 1 is OngoingPayment followed by its string, 2 is
/// SelfTransfer and 3 is AutoConversion.
/// </summary>
class FfiConverterTypeConversionPurpose : FfiConverterRustBuffer<ConversionPurpose> {
    public static FfiConverterRustBuffer<ConversionPurpose> INSTANCE = new FfiConverterTypeConversionPurpose();

    public override ConversionPurpose Read(BigEndianStream stream ) {
        // The tag is read first and picks how many further fields follow. Only OngoingPayment
        // reads more, namely one string.
        var value = stream.ReadInt();
        switch(value) {
            case 1: return new ConversionPurpose.OngoingPayment(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 2: return new ConversionPurpose.SelfTransfer();
            case 3: return new ConversionPurpose.AutoConversion();
            // Any other tag, such as 0 or 4, throws. By then the tag's 4 bytes have already been
            // taken from the stream.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeConversionPurpose.Read()", value));
        }
    }

    /// <summary>
    /// For example, SelfTransfer takes 4 bytes, and OngoingPayment takes 4 plus whatever the string
    /// converter reports for paymentRequest.
    /// </summary>
    public override int AllocationSize(ConversionPurpose value) {
        switch(value) {
            // The positional pattern depends on OngoingPayment's Deconstruct to get
            // paymentRequest.
            case ConversionPurpose.OngoingPayment(var paymentRequest): return (
                4
                + FfiConverterString.INSTANCE.AllocationSize(paymentRequest)
                );
            case ConversionPurpose.SelfTransfer: return (
                4
                );
            case ConversionPurpose.AutoConversion: return (
                4
                );
            // Reached by a bare ConversionPurpose, by any other subtype, or by null, because type
            // patterns never match null.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeConversionPurpose.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Tags written here must equal the ones Read expects, and the string must come right after tag
    /// 1.
    /// </summary>
    public override void Write(ConversionPurpose value, BigEndianStream stream) {
        switch(value) {
            case ConversionPurpose.OngoingPayment(var paymentRequest):
                stream.WriteInt(1);
                FfiConverterString.INSTANCE.Write(paymentRequest, stream);
                break;
            case ConversionPurpose.SelfTransfer:
                stream.WriteInt(2);
                break;
            case ConversionPurpose.AutoConversion:
                stream.WriteInt(3);
                break;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeConversionPurpose.Write()", value));
        }
    }



}


/// <summary>
/// Positions run from 0 (PENDING) to 3 (REFUNDED), so the wire values are 1 to 4.
/// </summary>
public enum ConversionStatus
{
    
    PENDING,
    COMPLETED,
    FAILED,
    REFUNDED
}

/// <summary>
/// Encodes ConversionStatus as one 4-byte int, using the same plus-one rule as ConversionProvider.
/// </summary>
class FfiConverterTypeConversionStatus: FfiConverterRustBuffer<ConversionStatus> {
    public static FfiConverterTypeConversionStatus INSTANCE = new FfiConverterTypeConversionStatus();

    public override ConversionStatus Read(BigEndianStream stream) {
        // Undoes the plus-one shift, so wire value 2 gives COMPLETED and 5 gives 4, which fails
        // the check below.
        var value = stream.ReadInt() - 1;
        // This check is needed because the cast alone would accept any int.
        if (Enum.IsDefined(typeof(ConversionStatus), value)) {
            return (ConversionStatus)value;
        }
        throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeConversionStatus.Read()", value));
    }

    public override int AllocationSize(ConversionStatus value) {
        // Fixed size, because only the tag int is written.
        return 4;
    }

    public override void Write(ConversionStatus value, BigEndianStream stream) {

        // For example, REFUNDED (position 3) goes out as 4.
        stream.WriteInt((int)value + 1);
    }



}



/**
 * Conversion type for the conversion
 */
public record ConversionType
{
    /// <summary>
    /// Like ConversionPurpose.ToString, a plain instance renders as "ConversionType { }", since
    /// PrintMembers reports nothing.
    /// </summary>
    public override string ToString()
    {
        StringBuilder __builder = new StringBuilder();
        __builder.Append("ConversionType");
            __builder.Append(" { ");
        if (PrintMembers(__builder)) {
            __builder.Append(' ');
        }
        __builder.Append('}');
        return __builder.ToString();
    }
    /// <summary>
    /// Returning false keeps ToString from adding the extra space before the closing brace.
    /// </summary>
    protected virtual bool PrintMembers(StringBuilder builder) { 
                return false; 
    }
    /// <summary>
    /// Hash by runtime type only, matching Equals, which compares nothing else at this level.
    /// </summary>
    public override int GetHashCode()
    {
        return EqualityComparer<Type>.Default.GetHashCode(EqualityContract);
    }

/// <summary>
/// Equal when the other value is non-null and of the same runtime type.
/// </summary>
public virtual bool Equals(ConversionType? other)
        {
    return !(other is null) && EqualityContract == other.EqualityContract;
    }
    /// <summary>
    /// Copy constructor for `with` expressions. There is no state to copy.
    /// </summary>
    protected ConversionType(ConversionType original)
    {
        }


    /// <summary>
    /// Public, so a bare ConversionType can be built. The converter's AllocationSize and Write
    /// throw for such a value.
    /// </summary>
    public ConversionType()
    {
    }
    /**
     * Converting from Bitcoin to the given token
     */
    public record FromBitcoin() : ConversionType
{
    

    

    /// <summary>
    /// FromBitcoin has no fields, so every instance equals every other.
    /// </summary>
    public virtual bool Equals(FromBitcoin? other)
        {
    return !(other is null) && EqualityContract == other.EqualityContract;
            }
    /// <summary>
    /// Nothing to copy beyond the empty base.
    /// </summary>
    protected FromBitcoin(FromBitcoin original) : base(original)
    {
    }
}
    /**
     * Token to Bitcoin conversion
     */
    public record ToBitcoin(string fromTokenIdentifier) : ConversionType
{
    /// <summary>
    /// Init-only property taken from the primary constructor parameter.
    /// </summary>
    public string fromTokenIdentifier { get; init; } = fromTokenIdentifier;
    

        public override int GetHashCode()
        {
            // Mixes the type's hash with the identifier's hash through a fixed multiplier. A null
            // identifier hashes without throwing.
            return EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.fromTokenIdentifier);
        }

    public virtual bool Equals(ToBitcoin? other)
        {
    // The runtime type and fromTokenIdentifier must both match, with ordinal string equality and
    // two nulls counted as equal.
    return !(other is null) && EqualityContract == other.EqualityContract && EqualityComparer<string>.Default.Equals(this.fromTokenIdentifier, other.fromTokenIdentifier);
            }
    protected ToBitcoin(ToBitcoin original) : base(original)
    {
        // Keeps the identifier in `with` copies.
        this.fromTokenIdentifier = original.fromTokenIdentifier;
    }
    /**
     * Deconstruction
     */
        public void Deconstruct(out string fromTokenIdentifier)
        {
            // Supplies the value for the pattern `ToBitcoin(var fromTokenIdentifier)` used by the
            // converter.
            fromTokenIdentifier = this.fromTokenIdentifier;
        }
}
}

/// <summary>
/// Tagged encoding for ConversionType: tag 1 is FromBitcoin with no fields, and tag 2 is ToBitcoin
/// followed by one string.
/// </summary>
class FfiConverterTypeConversionType : FfiConverterRustBuffer<ConversionType> {
    public static FfiConverterRustBuffer<ConversionType> INSTANCE = new FfiConverterTypeConversionType();

    public override ConversionType Read(BigEndianStream stream ) {
        // The tag decides whether a string follows. Only tag 2 reads one.
        var value = stream.ReadInt();
        switch(value) {
            case 1: return new ConversionType.FromBitcoin();
            case 2: return new ConversionType.ToBitcoin(
                FfiConverterString.INSTANCE.Read(stream)
                );
            // Unknown tags throw after the 4 tag bytes have been consumed.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeConversionType.Read()", value));
        }
    }

    /// <summary>
    /// For example, FromBitcoin takes 4 bytes, and ToBitcoin takes 4 plus the string converter's
    /// size for the identifier.
    /// </summary>
    public override int AllocationSize(ConversionType value) {
        switch(value) {
            case ConversionType.FromBitcoin: return (
                4
                );
            case ConversionType.ToBitcoin(var fromTokenIdentifier): return (
                4
                + FfiConverterString.INSTANCE.AllocationSize(fromTokenIdentifier)
                );
            // Reached by a bare ConversionType or by null.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeConversionType.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Must write the same tags and field order that Read uses, or the reader builds the wrong
    /// variant.
    /// </summary>
    public override void Write(ConversionType value, BigEndianStream stream) {
        switch(value) {
            case ConversionType.FromBitcoin:
                stream.WriteInt(1);
                break;
            case ConversionType.ToBitcoin(var fromTokenIdentifier):
                stream.WriteInt(2);
                FfiConverterString.INSTANCE.Write(fromTokenIdentifier, stream);
                break;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeConversionType.Write()", value));
        }
    }



}

/**
 * Provider-specific conversion info, carried on a `ConversionDetails`
 * (one of the API-entity return structs) so frontends can dispatch
 * per-provider rendering without reading the SDK's
 * `payment_details` rows directly.
 */
public abstract record ConversionInfo
{


    /**
     * Spark AMM conversion details.
     */
    public record Amm(
        string poolId, 
        string conversionId, 
        ConversionStatus status, 
        /**
        * Shared fee (same in both directions, denominated in token units)
        */
        BigInteger? fee, 
        ConversionPurpose? purpose, 
        /**
        * For auto-conversions: server-controlled adjustment applied to the
        * user's input amount before quoting (e.g. balance-aware top-up of the
        * actual swap amount).
        */
AmountAdjustmentReason? amountAdjustment, 
        /**
        * For auto-conversions: the reason the conversion actually executed
        * worse than the user's configured floor, when the SDK detected
        * and reported a degradation.
        */
SwapDegradation? degradation
    ) : ConversionInfo
{
        
    }


    /**
     * Orchestra cross-chain bridge conversion details.
     *
     * Carries the externally-shareable order id and the destination
     * address so a frontend can render the conversion's "where is this
     * coming from / going to" info from the SDK return shape instead of
     * re-reading `payment_details`.
     *
     * `bridge_ref` (the orchestra read capability) is deliberately NOT
     * carried here — `conversion_info` is return-shaped, surfaces across
     * the C ABI, and is the wrong place for a Zone-2 secret.
     */
    public record Orchestra(
        string orderId, 
        string quoteId, 
        string? readToken, 
        string chain, 
        string? chainId, 
        string asset, 
        string recipientAddress, 
        BigInteger? assetAmountIn, 
        BigInteger estimatedOut, 
        BigInteger? deliveredAmount, 
        string? externalTxHash, 
        ConversionStatus status, 
        BigInteger? feeAmount, 
        BigInteger? serviceFeeAmount, 
        string? serviceFeeAsset, 
        uint? serviceFeeAssetDecimals, 
        uint assetDecimals, 
        string? assetContract
    ) : ConversionInfo
{
        
    }


    /**
     * Boltz Submarine Swap conversion details.
     */
    public record Boltz(
        string swapId, 
        string invoice, 
        ulong invoiceAmountSats, 
        /**
        * HTLC lockup `bridge_ref`/`boltz_bridge_ref` reconciled from the
        * BTC-HTLC `transfer`; `None` pre-reconciliation and on older
        * payloads.
        */
string? bridgeRef, 
        /**
        * Transactor max-slippage cap (bps) copied from the send result on
        * the USDB→sats leg; `0` on the reverse leg and on pre-slippage
        * persisted payloads.
        */
uint maxSlippageBps, 
        /**
        * `true` when the user accepted this send's quote via the
        * `quote_degraded` recovery banner (the SDK clamped the user's
        * configured fee floor). Defaults to `false` on the reverse leg and
        * on older persisted payloads.
        */
bool quoteDegraded, 
        string chain, 
        string? chainId, 
        string asset, 
        string recipientAddress, 
        BigInteger estimatedOut, 
        BigInteger? deliveredAmount, 
        ConversionStatus status, 
        BigInteger? assetAmountIn, 
        BigInteger? feeAmount, 
        BigInteger? serviceFeeAmount, 
        string? serviceFeeAsset, 
        uint assetDecimals, 
        string? assetContract
    ) : ConversionInfo
{
        
    }

}

/// <summary>
/// Tagged encoding for ConversionInfo: tag 1 is Amm, 2 is Orchestra and 3 is Boltz, each followed
/// by every constructor field in parameter order.
/// </summary>
class FfiConverterTypeConversionInfo : FfiConverterRustBuffer<ConversionInfo> {
    public static FfiConverterRustBuffer<ConversionInfo> INSTANCE = new FfiConverterTypeConversionInfo();

    /// <summary>
    /// C# evaluates constructor arguments left to right, so each Read call below takes the next
    /// field from the stream in parameter order. Reordering these lines or the record's parameters
    /// would swap fields on the wire.
    /// </summary>
    public override ConversionInfo Read(BigEndianStream stream ) {
        var value = stream.ReadInt();
        switch(value) {
            // Amm reads two strings, a status, an optional u128 fee, then optional purpose,
            // adjustment and degradation values. Each optional uses its own converter's null
            // encoding.
            case 1: return new ConversionInfo.Amm(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterTypeConversionStatus.INSTANCE.Read(stream),
                FfiConverterOptionalTypeu128.INSTANCE.Read(stream),
                FfiConverterOptionalTypeConversionPurpose.INSTANCE.Read(stream),
                FfiConverterOptionalTypeAmountAdjustmentReason.INSTANCE.Read(stream),
                FfiConverterOptionalTypeSwapDegradation.INSTANCE.Read(stream)
                );
            // Orchestra reads 18 fields. Its optional assetAmountIn comes before the required
            // estimatedOut.
            case 2: return new ConversionInfo.Orchestra(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterOptionalTypeu128.INSTANCE.Read(stream),
                FfiConverterTypeu128.INSTANCE.Read(stream),
                FfiConverterOptionalTypeu128.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterTypeConversionStatus.INSTANCE.Read(stream),
                FfiConverterOptionalTypeu128.INSTANCE.Read(stream),
                FfiConverterOptionalTypeu128.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterOptionalUInt32.INSTANCE.Read(stream),
                FfiConverterUInt32.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream)
                );
            // Boltz reads 19 fields, and its order differs from Orchestra's. The invoice amount
            // uses a UInt64 converter, assetAmountIn comes after status, and there is no
            // serviceFeeAssetDecimals field.
            case 3: return new ConversionInfo.Boltz(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterUInt64.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterUInt32.INSTANCE.Read(stream),
                FfiConverterBoolean.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterTypeu128.INSTANCE.Read(stream),
                FfiConverterOptionalTypeu128.INSTANCE.Read(stream),
                FfiConverterTypeConversionStatus.INSTANCE.Read(stream),
                FfiConverterOptionalTypeu128.INSTANCE.Read(stream),
                FfiConverterOptionalTypeu128.INSTANCE.Read(stream),
                FfiConverterOptionalTypeu128.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterUInt32.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream)
                );
            // Any tag other than 1 to 3 throws once the tag has been consumed.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeConversionInfo.Read()", value));
        }
    }

    /// <summary>
    /// Adds the 4-byte tag to the size each field's converter reports, using the same converters
    /// Write uses. Status always contributes 4.
    /// </summary>
    public override int AllocationSize(ConversionInfo value) {
        switch(value) {
            // Positional patterns on these records use the compiler-made Deconstruct, whose
            // outputs follow the constructor's parameter order.
            case ConversionInfo.Amm(var poolId, var conversionId, var status, var fee, var purpose, var amountAdjustment, var degradation): return (
                4
                + FfiConverterString.INSTANCE.AllocationSize(poolId)
                + FfiConverterString.INSTANCE.AllocationSize(conversionId)
                + FfiConverterTypeConversionStatus.INSTANCE.AllocationSize(status)
                + FfiConverterOptionalTypeu128.INSTANCE.AllocationSize(fee)
                + FfiConverterOptionalTypeConversionPurpose.INSTANCE.AllocationSize(purpose)
                + FfiConverterOptionalTypeAmountAdjustmentReason.INSTANCE.AllocationSize(amountAdjustment)
                + FfiConverterOptionalTypeSwapDegradation.INSTANCE.AllocationSize(degradation)
                );
            // All 18 Orchestra fields are counted, including the optional ones, whose size comes
            // from the optional converters and so covers the absent case.
            case ConversionInfo.Orchestra(var orderId, var quoteId, var readToken, var chain, var chainId, var asset, var recipientAddress, var assetAmountIn, var estimatedOut, var deliveredAmount, var externalTxHash, var status, var feeAmount, var serviceFeeAmount, var serviceFeeAsset, var serviceFeeAssetDecimals, var assetDecimals, var assetContract): return (
                4
                + FfiConverterString.INSTANCE.AllocationSize(orderId)
                + FfiConverterString.INSTANCE.AllocationSize(quoteId)
                + FfiConverterOptionalString.INSTANCE.AllocationSize(readToken)
                + FfiConverterString.INSTANCE.AllocationSize(chain)
                + FfiConverterOptionalString.INSTANCE.AllocationSize(chainId)
                + FfiConverterString.INSTANCE.AllocationSize(asset)
                + FfiConverterString.INSTANCE.AllocationSize(recipientAddress)
                + FfiConverterOptionalTypeu128.INSTANCE.AllocationSize(assetAmountIn)
                + FfiConverterTypeu128.INSTANCE.AllocationSize(estimatedOut)
                + FfiConverterOptionalTypeu128.INSTANCE.AllocationSize(deliveredAmount)
                + FfiConverterOptionalString.INSTANCE.AllocationSize(externalTxHash)
                + FfiConverterTypeConversionStatus.INSTANCE.AllocationSize(status)
                + FfiConverterOptionalTypeu128.INSTANCE.AllocationSize(feeAmount)
                + FfiConverterOptionalTypeu128.INSTANCE.AllocationSize(serviceFeeAmount)
                + FfiConverterOptionalString.INSTANCE.AllocationSize(serviceFeeAsset)
                + FfiConverterOptionalUInt32.INSTANCE.AllocationSize(serviceFeeAssetDecimals)
                + FfiConverterUInt32.INSTANCE.AllocationSize(assetDecimals)
                + FfiConverterOptionalString.INSTANCE.AllocationSize(assetContract)
                );
            // All 19 Boltz fields are counted, in the same order Read and Write use.
            case ConversionInfo.Boltz(var swapId, var invoice, var invoiceAmountSats, var bridgeRef, var maxSlippageBps, var quoteDegraded, var chain, var chainId, var asset, var recipientAddress, var estimatedOut, var deliveredAmount, var status, var assetAmountIn, var feeAmount, var serviceFeeAmount, var serviceFeeAsset, var assetDecimals, var assetContract): return (
                4
                + FfiConverterString.INSTANCE.AllocationSize(swapId)
                + FfiConverterString.INSTANCE.AllocationSize(invoice)
                + FfiConverterUInt64.INSTANCE.AllocationSize(invoiceAmountSats)
                + FfiConverterOptionalString.INSTANCE.AllocationSize(bridgeRef)
                + FfiConverterUInt32.INSTANCE.AllocationSize(maxSlippageBps)
                + FfiConverterBoolean.INSTANCE.AllocationSize(quoteDegraded)
                + FfiConverterString.INSTANCE.AllocationSize(chain)
                + FfiConverterOptionalString.INSTANCE.AllocationSize(chainId)
                + FfiConverterString.INSTANCE.AllocationSize(asset)
                + FfiConverterString.INSTANCE.AllocationSize(recipientAddress)
                + FfiConverterTypeu128.INSTANCE.AllocationSize(estimatedOut)
                + FfiConverterOptionalTypeu128.INSTANCE.AllocationSize(deliveredAmount)
                + FfiConverterTypeConversionStatus.INSTANCE.AllocationSize(status)
                + FfiConverterOptionalTypeu128.INSTANCE.AllocationSize(assetAmountIn)
                + FfiConverterOptionalTypeu128.INSTANCE.AllocationSize(feeAmount)
                + FfiConverterOptionalTypeu128.INSTANCE.AllocationSize(serviceFeeAmount)
                + FfiConverterOptionalString.INSTANCE.AllocationSize(serviceFeeAsset)
                + FfiConverterUInt32.INSTANCE.AllocationSize(assetDecimals)
                + FfiConverterOptionalString.INSTANCE.AllocationSize(assetContract)
                );
            // ConversionInfo is abstract, so this is reached only by null or by a derived record
            // other than these three.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeConversionInfo.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Writes the tag and then each field, in exactly the order Read consumes them for that tag.
    /// </summary>
    public override void Write(ConversionInfo value, BigEndianStream stream) {
        switch(value) {
            case ConversionInfo.Amm(var poolId, var conversionId, var status, var fee, var purpose, var amountAdjustment, var degradation):
                // Tag 1 matches the Amm case in Read.
                stream.WriteInt(1);
                FfiConverterString.INSTANCE.Write(poolId, stream);
                FfiConverterString.INSTANCE.Write(conversionId, stream);
                FfiConverterTypeConversionStatus.INSTANCE.Write(status, stream);
                FfiConverterOptionalTypeu128.INSTANCE.Write(fee, stream);
                FfiConverterOptionalTypeConversionPurpose.INSTANCE.Write(purpose, stream);
                FfiConverterOptionalTypeAmountAdjustmentReason.INSTANCE.Write(amountAdjustment, stream);
                FfiConverterOptionalTypeSwapDegradation.INSTANCE.Write(degradation, stream);
                break;
            case ConversionInfo.Orchestra(var orderId, var quoteId, var readToken, var chain, var chainId, var asset, var recipientAddress, var assetAmountIn, var estimatedOut, var deliveredAmount, var externalTxHash, var status, var feeAmount, var serviceFeeAmount, var serviceFeeAsset, var serviceFeeAssetDecimals, var assetDecimals, var assetContract):
                // Tag 2 matches the Orchestra case in Read.
                stream.WriteInt(2);
                FfiConverterString.INSTANCE.Write(orderId, stream);
                FfiConverterString.INSTANCE.Write(quoteId, stream);
                FfiConverterOptionalString.INSTANCE.Write(readToken, stream);
                FfiConverterString.INSTANCE.Write(chain, stream);
                FfiConverterOptionalString.INSTANCE.Write(chainId, stream);
                FfiConverterString.INSTANCE.Write(asset, stream);
                FfiConverterString.INSTANCE.Write(recipientAddress, stream);
                // assetAmountIn goes before estimatedOut here, matching Orchestra's parameter
                // order.
                FfiConverterOptionalTypeu128.INSTANCE.Write(assetAmountIn, stream);
                FfiConverterTypeu128.INSTANCE.Write(estimatedOut, stream);
                FfiConverterOptionalTypeu128.INSTANCE.Write(deliveredAmount, stream);
                FfiConverterOptionalString.INSTANCE.Write(externalTxHash, stream);
                FfiConverterTypeConversionStatus.INSTANCE.Write(status, stream);
                FfiConverterOptionalTypeu128.INSTANCE.Write(feeAmount, stream);
                FfiConverterOptionalTypeu128.INSTANCE.Write(serviceFeeAmount, stream);
                FfiConverterOptionalString.INSTANCE.Write(serviceFeeAsset, stream);
                FfiConverterOptionalUInt32.INSTANCE.Write(serviceFeeAssetDecimals, stream);
                FfiConverterUInt32.INSTANCE.Write(assetDecimals, stream);
                FfiConverterOptionalString.INSTANCE.Write(assetContract, stream);
                break;
            case ConversionInfo.Boltz(var swapId, var invoice, var invoiceAmountSats, var bridgeRef, var maxSlippageBps, var quoteDegraded, var chain, var chainId, var asset, var recipientAddress, var estimatedOut, var deliveredAmount, var status, var assetAmountIn, var feeAmount, var serviceFeeAmount, var serviceFeeAsset, var assetDecimals, var assetContract):
                // Tag 3 matches the Boltz case in Read.
                stream.WriteInt(3);
                FfiConverterString.INSTANCE.Write(swapId, stream);
                FfiConverterString.INSTANCE.Write(invoice, stream);
                FfiConverterUInt64.INSTANCE.Write(invoiceAmountSats, stream);
                FfiConverterOptionalString.INSTANCE.Write(bridgeRef, stream);
                FfiConverterUInt32.INSTANCE.Write(maxSlippageBps, stream);
                FfiConverterBoolean.INSTANCE.Write(quoteDegraded, stream);
                FfiConverterString.INSTANCE.Write(chain, stream);
                FfiConverterOptionalString.INSTANCE.Write(chainId, stream);
                FfiConverterString.INSTANCE.Write(asset, stream);
                FfiConverterString.INSTANCE.Write(recipientAddress, stream);
                FfiConverterTypeu128.INSTANCE.Write(estimatedOut, stream);
                FfiConverterOptionalTypeu128.INSTANCE.Write(deliveredAmount, stream);
                FfiConverterTypeConversionStatus.INSTANCE.Write(status, stream);
                // For Boltz, assetAmountIn follows status rather than preceding estimatedOut,
                // matching Boltz's own parameter order.
                FfiConverterOptionalTypeu128.INSTANCE.Write(assetAmountIn, stream);
                FfiConverterOptionalTypeu128.INSTANCE.Write(feeAmount, stream);
                FfiConverterOptionalTypeu128.INSTANCE.Write(serviceFeeAmount, stream);
                FfiConverterOptionalString.INSTANCE.Write(serviceFeeAsset, stream);
                FfiConverterUInt32.INSTANCE.Write(assetDecimals, stream);
                FfiConverterOptionalString.INSTANCE.Write(assetContract, stream);
                break;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeConversionInfo.Write()", value));
        }
    }



}
}
