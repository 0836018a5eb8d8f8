/*
 * Holds six immutable data records that carry request and response values, each paired with an
 * FfiConverterRustBuffer subclass. The converter writes the record's fields to a BigEndianStream,
 * reads them back and reports their encoded size. Each converter hands every field to a per-type
 * converter singleton and keeps one fixed field order, so Read recovers a record only if it
 * consumes the same sequence Write produced. AllocationSize adds up the sizes reported by those
 * same field converters, which keeps it consistent with Write. The records compare by contract
 * type plus field values, format themselves as "Name { field = value }", and support
 * with-expressions through init setters and a protected copy constructor.
 */
using System;
using System.Collections.Generic;

namespace Bralatra.Sdk.Spark {

/// <summary>
/// Pair of nullable amounts that are stored exactly as given. Nothing orders them against each
/// other or bounds them, and a null stays null rather than becoming zero.
/// </summary>
public record FetchConversionLimitsResponse: System.IEquatable<FetchConversionLimitsResponse> {
    /// <summary>
    /// The backing fields are readonly. Only the constructors and the init accessors assign them,
    /// so an instance's values cannot change after its initializer finishes.
    /// </summary>
    private readonly System.Numerics.BigInteger? _minFromAmount;
    private readonly System.Numerics.BigInteger? _minToAmount;

    
    public FetchConversionLimitsResponse(System.Numerics.BigInteger? minFromAmount, System.Numerics.BigInteger? minToAmount) {
        
        this._minFromAmount = minFromAmount;
        
        this._minToAmount = minToAmount;
    }

    /// <summary>
    /// Equals requires both sides to report the same contract. If a derived type overrides this
    /// with its own type, its instances never equal a plain instance, even when the amounts match.
    /// </summary>
    protected virtual System.Type EqualityContract {
        get {
            return typeof(FetchConversionLimitsResponse);
        }
    }

    
    public System.Numerics.BigInteger? minFromAmount {
        get {
            return this._minFromAmount;
        }
        // init lets object initializers and with-expressions replace the value. Outside those, the
        // property is read-only.
        init {
            this._minFromAmount = value;
        }
    }

    
    public System.Numerics.BigInteger? minToAmount {
        get {
            return this._minToAmount;
        }
        init {
            this._minToAmount = value;
        }
    }

    
    /// <summary>
    /// For minFromAmount 5 and minToAmount null, PrintMembers appends "minFromAmount = 5,
    /// minToAmount = ", because a null nullable formats as an empty string. The space and brace
    /// then give "FetchConversionLimitsResponse { minFromAmount = 5, minToAmount =  }".
    /// </summary>
    public override string ToString() {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("FetchConversionLimitsResponse");
        sb.Append(" { ");
        // The separating space is added only when PrintMembers reports that it wrote members,
        // which keeps the closing brace apart from the last value.
        if (PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
        // Throws InsufficientExecutionStackException when the stack is nearly exhausted, instead
        // of letting deeply nested formatting overflow it.
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("minFromAmount = ");
        builder.Append(this.minFromAmount.ToString());
        builder.Append(", minToAmount = ");
        builder.Append(this.minToAmount.ToString());
        return true;
    }

    /// <summary>
    /// Starts from the contract's hash. For each field in declaration order, it multiplies the
    /// running value by -1521134295 and adds that field's hash. Instances that Equals accepts
    /// therefore hash alike, and swapping the two amounts usually changes the result.
    /// </summary>
    public override int GetHashCode() {
        return (EqualityComparer<Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 + EqualityComparer<System.Numerics.BigInteger?>.Default.GetHashCode(this._minFromAmount)) * -1521134295 + EqualityComparer<System.Numerics.BigInteger?>.Default.GetHashCode(this._minToAmount);
    }

    
    /// <summary>
    /// Returns true at once for the same reference. Otherwise other must be non-null, share the
    /// contract and match both amounts, where two nulls count as equal and a null never equals a
    /// value.
    /// </summary>
    public virtual bool Equals(FetchConversionLimitsResponse? other) {
        return (object)this == other || ((object)other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<System.Numerics.BigInteger?>.Default.Equals(this._minFromAmount, other._minFromAmount) && EqualityComparer<System.Numerics.BigInteger?>.Default.Equals(this._minToAmount, other._minToAmount));
    }

    
    /// <summary>
    /// Used by with-expressions: both fields are copied first, then the init setters named in the
    /// expression overwrite theirs.
    /// </summary>
    protected FetchConversionLimitsResponse(FetchConversionLimitsResponse original) {
        _minFromAmount = original._minFromAmount;
        _minToAmount = original._minToAmount;
    }

    
    /// <summary>
    /// Enables positional deconstruction such as var (from, to) = limits, in constructor order.
    /// </summary>
    public void Deconstruct(out System.Numerics.BigInteger? minFromAmount, out System.Numerics.BigInteger? minToAmount) {
        minFromAmount = this.minFromAmount;
        minToAmount = this.minToAmount;
    }
}


/// <summary>
/// Encodes the two amounts back to back, minFromAmount first. Read, Write and AllocationSize must
/// keep this order and the same field converter, or decoded values land in the wrong property.
/// </summary>
class FfiConverterTypeFetchConversionLimitsResponse: FfiConverterRustBuffer<FetchConversionLimitsResponse> {
    /// <summary>
    /// Shared instance. The converter has no fields of its own, so one object serves every call.
    /// </summary>
    public static FfiConverterTypeFetchConversionLimitsResponse INSTANCE = new FfiConverterTypeFetchConversionLimitsResponse();

    /// <summary>
    /// C# evaluates arguments left to right, so the first value FfiConverterOptionalTypeu128 reads
    /// becomes minFromAmount, matching the order Write uses.
    /// </summary>
    public override FetchConversionLimitsResponse Read(BigEndianStream stream) {
        return new FetchConversionLimitsResponse(
            FfiConverterOptionalTypeu128.INSTANCE.Read(stream),
            FfiConverterOptionalTypeu128.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Number of bytes Write will emit for this value: the two sizes reported by the converter that
    /// writes each amount, including whatever it reports for a null.
    /// </summary>
    public override int AllocationSize(FetchConversionLimitsResponse value) {
        return 
            FfiConverterOptionalTypeu128.INSTANCE.AllocationSize(value.minFromAmount) +
            FfiConverterOptionalTypeu128.INSTANCE.AllocationSize(value.minToAmount);
    }

    /// <summary>
    /// Only the two fields are written, with no tag or length for the record itself, in the order
    /// Read consumes them.
    /// </summary>
    public override void Write(FetchConversionLimitsResponse value, BigEndianStream stream) {
            FfiConverterOptionalTypeu128.INSTANCE.Write(value.minFromAmount, stream);
            FfiConverterOptionalTypeu128.INSTANCE.Write(value.minToAmount, stream);
    }
}
/// <summary>
/// Wraps one invoice string. The constructor stores it unchecked, so a null or empty value reaches
/// the converter as given.
/// </summary>
public record FetchLightningSendStatusRequest: System.IEquatable<FetchLightningSendStatusRequest> {
    private readonly string _invoice;

    
    public FetchLightningSendStatusRequest(string invoice) {
        
        this._invoice = invoice;
    }

    protected virtual System.Type EqualityContract {
        get {
            return typeof(FetchLightningSendStatusRequest);
        }
    }

    
    public string invoice {
        get {
            return this._invoice;
        }
        init {
            this._invoice = value;
        }
    }

    
    public override string ToString() {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("FetchLightningSendStatusRequest");
        sb.Append(" { ");
        if (PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    /// <summary>
    /// StringBuilder.Append with a null string adds nothing, so a null invoice prints as
    /// "FetchLightningSendStatusRequest { invoice =  }".
    /// </summary>
    protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("invoice = ");
        builder.Append(this.invoice);
        return true;
    }

    public override int GetHashCode() {
        return EqualityComparer<Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this._invoice);
    }

    
    /// <summary>
    /// String equality here is ordinal and case-sensitive, so invoices that differ only in letter
    /// case make unequal requests.
    /// </summary>
    public virtual bool Equals(FetchLightningSendStatusRequest? other) {
        return (object)this == other || ((object)other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<string>.Default.Equals(this._invoice, other._invoice));
    }

    
    protected FetchLightningSendStatusRequest(FetchLightningSendStatusRequest original) {
        _invoice = original._invoice;
    }

    
    public void Deconstruct(out string invoice) {
        invoice = this.invoice;
    }
}


/// <summary>
/// The encoded form is exactly FfiConverterString's encoding of invoice, since the record has no
/// other field.
/// </summary>
class FfiConverterTypeFetchLightningSendStatusRequest: FfiConverterRustBuffer<FetchLightningSendStatusRequest> {
    public static FfiConverterTypeFetchLightningSendStatusRequest INSTANCE = new FfiConverterTypeFetchLightningSendStatusRequest();

    public override FetchLightningSendStatusRequest Read(BigEndianStream stream) {
        return new FetchLightningSendStatusRequest(
            FfiConverterString.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(FetchLightningSendStatusRequest value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.invoice);
    }

    public override void Write(FetchLightningSendStatusRequest value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.invoice, stream);
    }
}
/// <summary>
/// Both members are nullable and independent. No check ties a preimage to any particular status, so
/// any combination of present and absent values can be built and encoded.
/// </summary>
public record FetchLightningSendStatusResponse: System.IEquatable<FetchLightningSendStatusResponse> {
    private readonly PaymentStatus? _status;
    private readonly string? _preimage;

    
    public FetchLightningSendStatusResponse(PaymentStatus? status, string? preimage) {
        
        this._status = status;
        
        this._preimage = preimage;
    }

    protected virtual System.Type EqualityContract {
        get {
            return typeof(FetchLightningSendStatusResponse);
        }
    }

    
    public PaymentStatus? status {
        get {
            return this._status;
        }
        init {
            this._status = value;
        }
    }

    
    public string? preimage {
        get {
            return this._preimage;
        }
        init {
            this._preimage = value;
        }
    }

    
    public override string ToString() {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("FetchLightningSendStatusResponse");
        sb.Append(" { ");
        if (PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    /// <summary>
    /// preimage is appended directly, so a null preimage adds nothing after "preimage = ".
    /// </summary>
    protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("status = ");
        builder.Append(this.status.ToString());
        builder.Append(", preimage = ");
        builder.Append(this.preimage);
        return true;
    }

    public override int GetHashCode() {
        return (EqualityComparer<Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 + EqualityComparer<PaymentStatus?>.Default.GetHashCode(this._status)) * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(this._preimage);
    }

    
    public virtual bool Equals(FetchLightningSendStatusResponse? other) {
        // Two nulls in the same member count as equal here. preimage is compared by ordinal string
        // equality.
        return (object)this == other || ((object)other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<PaymentStatus?>.Default.Equals(this._status, other._status) && EqualityComparer<string?>.Default.Equals(this._preimage, other._preimage));
    }

    
    protected FetchLightningSendStatusResponse(FetchLightningSendStatusResponse original) {
        _status = original._status;
        _preimage = original._preimage;
    }

    
    public void Deconstruct(out PaymentStatus? status, out string? preimage) {
        status = this.status;
        preimage = this.preimage;
    }
}


/// <summary>
/// Encodes status before preimage, each through its optional converter, so every field handles its
/// own null case.
/// </summary>
class FfiConverterTypeFetchLightningSendStatusResponse: FfiConverterRustBuffer<FetchLightningSendStatusResponse> {
    public static FfiConverterTypeFetchLightningSendStatusResponse INSTANCE = new FfiConverterTypeFetchLightningSendStatusResponse();

    /// <summary>
    /// The status is read first, then the preimage, mirroring Write.
    /// </summary>
    public override FetchLightningSendStatusResponse Read(BigEndianStream stream) {
        return new FetchLightningSendStatusResponse(
            FfiConverterOptionalTypePaymentStatus.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(FetchLightningSendStatusResponse value) {
        return 
            FfiConverterOptionalTypePaymentStatus.INSTANCE.AllocationSize(value.status) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.preimage);
    }

    public override void Write(FetchLightningSendStatusResponse value, BigEndianStream stream) {
            FfiConverterOptionalTypePaymentStatus.INSTANCE.Write(value.status, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.preimage, stream);
    }
}
/// <summary>
/// Carries one address string, stored without validation.
/// </summary>
public record FreezeIssuerTokenRequest: System.IEquatable<FreezeIssuerTokenRequest> {
    private readonly string _address;

    
    public FreezeIssuerTokenRequest(string address) {
        
        this._address = address;
    }

    protected virtual System.Type EqualityContract {
        get {
            return typeof(FreezeIssuerTokenRequest);
        }
    }

    
    public string address {
        get {
            return this._address;
        }
        init {
            this._address = value;
        }
    }

    
    public override string ToString() {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("FreezeIssuerTokenRequest");
        sb.Append(" { ");
        if (PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    /// <summary>
    /// A null address appends nothing, leaving "address = " followed directly by the closing space
    /// and brace.
    /// </summary>
    protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("address = ");
        builder.Append(this.address);
        return true;
    }

    public override int GetHashCode() {
        return EqualityComparer<Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this._address);
    }

    
    public virtual bool Equals(FreezeIssuerTokenRequest? other) {
        return (object)this == other || ((object)other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<string>.Default.Equals(this._address, other._address));
    }

    
    protected FreezeIssuerTokenRequest(FreezeIssuerTokenRequest original) {
        _address = original._address;
    }

    
    public void Deconstruct(out string address) {
        address = this.address;
    }
}


/// <summary>
/// Encodes the record as the single string produced by FfiConverterString for address.
/// </summary>
class FfiConverterTypeFreezeIssuerTokenRequest: FfiConverterRustBuffer<FreezeIssuerTokenRequest> {
    public static FfiConverterTypeFreezeIssuerTokenRequest INSTANCE = new FfiConverterTypeFreezeIssuerTokenRequest();

    public override FreezeIssuerTokenRequest Read(BigEndianStream stream) {
        return new FreezeIssuerTokenRequest(
            FfiConverterString.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(FreezeIssuerTokenRequest value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.address);
    }

    public override void Write(FreezeIssuerTokenRequest value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.address, stream);
    }
}
/// <summary>
/// Holds an id array and a non-nullable BigInteger. The record keeps the caller's array reference,
/// so later changes to that array show through this instance.
/// </summary>
public record FreezeIssuerTokenResponse: System.IEquatable<FreezeIssuerTokenResponse> {
    private readonly string[] _impactedOutputIds;
    private readonly System.Numerics.BigInteger _impactedTokenAmount;

    
    public FreezeIssuerTokenResponse(string[] impactedOutputIds, System.Numerics.BigInteger impactedTokenAmount) {
        
        this._impactedOutputIds = impactedOutputIds;
        
        this._impactedTokenAmount = impactedTokenAmount;
    }

    protected virtual System.Type EqualityContract {
        get {
            return typeof(FreezeIssuerTokenResponse);
        }
    }

    
    public string[] impactedOutputIds {
        get {
            return this._impactedOutputIds;
        }
        init {
            this._impactedOutputIds = value;
        }
    }

    
    /// <summary>
    /// Non-nullable, so an absent amount cannot be represented here, unlike the amounts in
    /// FetchConversionLimitsResponse.
    /// </summary>
    public System.Numerics.BigInteger impactedTokenAmount {
        get {
            return this._impactedTokenAmount;
        }
        init {
            this._impactedTokenAmount = value;
        }
    }

    
    public override string ToString() {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("FreezeIssuerTokenResponse");
        sb.Append(" { ");
        if (PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("impactedOutputIds = ");
        // Appending an array writes its type name, such as "System.String[]", not the ids it
        // holds.
        builder.Append(this.impactedOutputIds);
        builder.Append(", impactedTokenAmount = ");
        builder.Append(this.impactedTokenAmount.ToString());
        return true;
    }

    public override int GetHashCode() {
        // The array contributes a reference-based hash, so two responses holding different arrays
        // with the same ids usually hash differently.
        return (EqualityComparer<Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 + EqualityComparer<string[]>.Default.GetHashCode(this._impactedOutputIds)) * -1521134295 + EqualityComparer<System.Numerics.BigInteger>.Default.GetHashCode(this._impactedTokenAmount);
    }

    
    /// <summary>
    /// Arrays compare by reference. Two responses decoded separately with identical ids are unequal
    /// unless they share one array instance.
    /// </summary>
    public virtual bool Equals(FreezeIssuerTokenResponse? other) {
        return (object)this == other || ((object)other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<string[]>.Default.Equals(this._impactedOutputIds, other._impactedOutputIds) && EqualityComparer<System.Numerics.BigInteger>.Default.Equals(this._impactedTokenAmount, other._impactedTokenAmount));
    }

    
    /// <summary>
    /// Shallow copy: a with-expression result shares the same ids array as the original.
    /// </summary>
    protected FreezeIssuerTokenResponse(FreezeIssuerTokenResponse original) {
        _impactedOutputIds = original._impactedOutputIds;
        _impactedTokenAmount = original._impactedTokenAmount;
    }

    
    public void Deconstruct(out string[] impactedOutputIds, out System.Numerics.BigInteger impactedTokenAmount) {
        impactedOutputIds = this.impactedOutputIds;
        impactedTokenAmount = this.impactedTokenAmount;
    }
}


/// <summary>
/// Writes the id sequence first and the amount second. The amount goes through
/// FfiConverterTypeu128, not the optional converter, because the field has no null case.
/// </summary>
class FfiConverterTypeFreezeIssuerTokenResponse: FfiConverterRustBuffer<FreezeIssuerTokenResponse> {
    public static FfiConverterTypeFreezeIssuerTokenResponse INSTANCE = new FfiConverterTypeFreezeIssuerTokenResponse();

    /// <summary>
    /// The sequence is read before the amount, the order Write produces.
    /// </summary>
    public override FreezeIssuerTokenResponse Read(BigEndianStream stream) {
        return new FreezeIssuerTokenResponse(
            FfiConverterSequenceString.INSTANCE.Read(stream),
            FfiConverterTypeu128.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(FreezeIssuerTokenResponse value) {
        return 
            FfiConverterSequenceString.INSTANCE.AllocationSize(value.impactedOutputIds) +
            FfiConverterTypeu128.INSTANCE.AllocationSize(value.impactedTokenAmount);
    }

    public override void Write(FreezeIssuerTokenResponse value, BigEndianStream stream) {
            FfiConverterSequenceString.INSTANCE.Write(value.impactedOutputIds, stream);
            FfiConverterTypeu128.INSTANCE.Write(value.impactedTokenAmount, stream);
    }
}
/// <summary>
/// Carries one recipient string, stored without validation.
/// </summary>
public record GetBridgeRoutesRequest: System.IEquatable<GetBridgeRoutesRequest> {
    private readonly string _recipient;

    
    public GetBridgeRoutesRequest(string recipient) {
        
        this._recipient = recipient;
    }

    protected virtual System.Type EqualityContract {
        get {
            return typeof(GetBridgeRoutesRequest);
        }
    }

    
    public string recipient {
        get {
            return this._recipient;
        }
        init {
            this._recipient = value;
        }
    }

    
    public override string ToString() {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("GetBridgeRoutesRequest");
        sb.Append(" { ");
        if (PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("recipient = ");
        builder.Append(this.recipient);
        return true;
    }

    public override int GetHashCode() {
        return EqualityComparer<Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this._recipient);
    }

    
    public virtual bool Equals(GetBridgeRoutesRequest? other) {
        return (object)this == other || ((object)other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<string>.Default.Equals(this._recipient, other._recipient));
    }

    
    protected GetBridgeRoutesRequest(GetBridgeRoutesRequest original) {
        _recipient = original._recipient;
    }

    
    public void Deconstruct(out string recipient) {
        recipient = this.recipient;
    }
}


/// <summary>
/// Encodes the record as the single string produced by FfiConverterString for recipient.
/// </summary>
class FfiConverterTypeGetBridgeRoutesRequest: FfiConverterRustBuffer<GetBridgeRoutesRequest> {
    public static FfiConverterTypeGetBridgeRoutesRequest INSTANCE = new FfiConverterTypeGetBridgeRoutesRequest();

    public override GetBridgeRoutesRequest Read(BigEndianStream stream) {
        return new GetBridgeRoutesRequest(
            FfiConverterString.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(GetBridgeRoutesRequest value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.recipient);
    }

    public override void Write(GetBridgeRoutesRequest value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.recipient, stream);
    }
}
/// <summary>
/// Wraps a BridgeRoutePair array. Because the reference is kept as passed, equality, hashing and
/// with-expression copies all follow array identity rather than the pairs' contents.
/// </summary>
public record GetBridgeRoutesResponse: System.IEquatable<GetBridgeRoutesResponse> {
    private readonly BridgeRoutePair[] _routes;

    
    public GetBridgeRoutesResponse(BridgeRoutePair[] routes) {
        
        this._routes = routes;
    }

    protected virtual System.Type EqualityContract {
        get {
            return typeof(GetBridgeRoutesResponse);
        }
    }

    
    public BridgeRoutePair[] routes {
        get {
            return this._routes;
        }
        init {
            this._routes = value;
        }
    }

    
    public override string ToString() {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("GetBridgeRoutesResponse");
        sb.Append(" { ");
        if (PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("routes = ");
        // This prints the array's type name, not the individual routes.
        builder.Append(this.routes);
        return true;
    }

    public override int GetHashCode() {
        return EqualityComparer<Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 + EqualityComparer<BridgeRoutePair[]>.Default.GetHashCode(this._routes);
    }

    
    public virtual bool Equals(GetBridgeRoutesResponse? other) {
        // Two responses are equal only when they hold the very same routes array, or both hold
        // null.
        return (object)this == other || ((object)other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<BridgeRoutePair[]>.Default.Equals(this._routes, other._routes));
    }

    
    /// <summary>
    /// The copy shares the original's routes array.
    /// </summary>
    protected GetBridgeRoutesResponse(GetBridgeRoutesResponse original) {
        _routes = original._routes;
    }

    
    public void Deconstruct(out BridgeRoutePair[] routes) {
        routes = this.routes;
    }
}


/// <summary>
/// The whole record is one sequence, so the encoding is exactly
/// FfiConverterSequenceTypeBridgeRoutePair's encoding of routes.
/// </summary>
class FfiConverterTypeGetBridgeRoutesResponse: FfiConverterRustBuffer<GetBridgeRoutesResponse> {
    public static FfiConverterTypeGetBridgeRoutesResponse INSTANCE = new FfiConverterTypeGetBridgeRoutesResponse();

    /// <summary>
    /// The array that the sequence converter returns becomes routes directly.
    /// </summary>
    public override GetBridgeRoutesResponse Read(BigEndianStream stream) {
        return new GetBridgeRoutesResponse(
            FfiConverterSequenceTypeBridgeRoutePair.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(GetBridgeRoutesResponse value) {
        return 
            FfiConverterSequenceTypeBridgeRoutePair.INSTANCE.AllocationSize(value.routes);
    }

    public override void Write(GetBridgeRoutesResponse value, BigEndianStream stream) {
            FfiConverterSequenceTypeBridgeRoutePair.INSTANCE.Write(value.routes, stream);
    }
}
}
