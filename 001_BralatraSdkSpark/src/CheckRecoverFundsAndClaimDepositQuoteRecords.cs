/*
 * Defines three immutable records that cross a native boundary, each paired with a converter that
 * turns it into and out of a BigEndianStream. CheckRecoverFundsRequest wraps one
 * RecoverFundsResponse. CheckRecoverFundsResponse adds a RecoveryVerdict to that.
 * ClaimDepositQuote holds a confirmation count, two amounts, an optional amount and a flag. Each
 * converter's Read, AllocationSize and Write visit the fields in the same fixed order and hand
 * each field to the INSTANCE of a lower-level converter, so a record's bytes are its fields'
 * encodings placed one after another.
 */
namespace Bralatra.Sdk.Spark {
/// <summary>
/// Request record around the recovery to be checked; its equality, hashing and printing rest on
/// that one field alone.
/// </summary>
public record CheckRecoverFundsRequest: System.IEquatable<CheckRecoverFundsRequest>
{
    private readonly RecoverFundsResponse _recovery;
    public CheckRecoverFundsRequest(RecoverFundsResponse recovery) {
        _recovery = recovery;
    }

    /// <summary>
    /// Equals compares this value and GetHashCode hashes it, so an instance of a derived record
    /// type never equals a plain CheckRecoverFundsRequest, even when both hold the same recovery.
    /// </summary>
    protected virtual System.Type EqualityContract 
    {
        get => typeof(CheckRecoverFundsRequest);
    }

    public RecoverFundsResponse recovery
    {
        get => _recovery;
        init => _recovery = value;
    }

    /// <summary>
    /// Produces text of the form "CheckRecoverFundsRequest { recovery = ... }". PrintMembers
    /// returns true, so a space always goes before the closing brace.
    /// </summary>
    public override string ToString()
    {
        var sb = new System.Text.StringBuilder();
        sb.Append("CheckRecoverFundsRequest");
        sb.Append(" { ");
        if (PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }
    protected virtual bool PrintMembers(System.Text.StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException instead of overflowing the stack when
        // printing nested records recurses too deeply.
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("recovery = ");
        builder.Append(recovery);
        return true;
    }

    public override int GetHashCode() {
        // Multiplies the type hash by -1521134295 and adds the field hash. In C#'s default
        // unchecked context an overflowing product wraps rather than throwing.
        return (System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + System.Collections.Generic.EqualityComparer<RecoverFundsResponse>.Default.GetHashCode(_recovery));
    }

    public virtual bool Equals(CheckRecoverFundsRequest? other) {
        // Reference equality short-circuits first. Otherwise other must be non-null, of the exact
        // same runtime type, and hold a recovery that the default comparer finds equal.
        return ((object)this == (object?)other) || (other is not null && EqualityContract == other.EqualityContract && System.Collections.Generic.EqualityComparer<RecoverFundsResponse>.Default.Equals(_recovery, other._recovery));
    }

    // Copy constructor
    protected CheckRecoverFundsRequest(CheckRecoverFundsRequest original)
    {
        // with-expressions build their result through this constructor and then apply any init
        // setters.
        _recovery = original._recovery;
    }
    // Deconstruction
    public void Deconstruct(out RecoverFundsResponse recovery)
    {
        recovery = this.recovery;
    }
}
/// <summary>
/// Encodes a request as nothing but the encoding of its recovery field, with no tag or length of
/// its own.
/// </summary>
class FfiConverterTypeCheckRecoverFundsRequest: FfiConverterRustBuffer<CheckRecoverFundsRequest> {
    public static FfiConverterTypeCheckRecoverFundsRequest INSTANCE = new FfiConverterTypeCheckRecoverFundsRequest();

    public override CheckRecoverFundsRequest Read(BigEndianStream stream) {
        // Reads the recovery from the current stream position, so the stream must sit exactly
        // where Write began this value.
        return new CheckRecoverFundsRequest(FfiConverterTypeRecoverFundsResponse.INSTANCE.Read(stream));
    }

    /// <summary>
    /// Must equal the number of bytes Write emits, which here is only the recovery's size.
    /// </summary>
    public override int AllocationSize(CheckRecoverFundsRequest value) {
        return (
            FfiConverterTypeRecoverFundsResponse.INSTANCE.AllocationSize(value.recovery)
        );
    }

    public override void Write(CheckRecoverFundsRequest value, BigEndianStream stream) {
        FfiConverterTypeRecoverFundsResponse.INSTANCE.Write(value.recovery, stream);
    }
}


/// <summary>
/// Result record pairing the checked recovery with the verdict reached on it.
/// </summary>
public record CheckRecoverFundsResponse: System.IEquatable<CheckRecoverFundsResponse>
{
    private readonly RecoverFundsResponse _recovery;
    private readonly RecoveryVerdict _verdict;
    public CheckRecoverFundsResponse(RecoverFundsResponse recovery, RecoveryVerdict verdict) {
        _recovery = recovery;
        _verdict = verdict;
    }

    protected virtual System.Type EqualityContract 
    {
        get => typeof(CheckRecoverFundsResponse);
    }

    public RecoverFundsResponse recovery
    {
        get => _recovery;
        init => _recovery = value;
    }
    public RecoveryVerdict verdict
    {
        get => _verdict;
        init => _verdict = value;
    }

    public override string ToString()
    {
        var sb = new System.Text.StringBuilder();
        sb.Append("CheckRecoverFundsResponse");
        sb.Append(" { ");
        if (PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }
    protected virtual bool PrintMembers(System.Text.StringBuilder builder)
    {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("recovery = ");
        builder.Append(recovery);
        builder.Append(", verdict = ");
        builder.Append(verdict);
        return true;
    }

    public override int GetHashCode() {
        // Folds the fields in declaration order as (typeHash * m + recoveryHash) * m +
        // verdictHash, with m = -1521134295. Because of this order, the position of each field
        // affects the result.
        return ((System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + System.Collections.Generic.EqualityComparer<RecoverFundsResponse>.Default.GetHashCode(_recovery)) * -1521134295 + System.Collections.Generic.EqualityComparer<RecoveryVerdict>.Default.GetHashCode(_verdict));
    }

    public virtual bool Equals(CheckRecoverFundsResponse? other) {
        // Compares the fields in the same order the hash uses; the && chain stops at the first
        // mismatch.
        return ((object)this == (object?)other) || (other is not null && EqualityContract == other.EqualityContract && System.Collections.Generic.EqualityComparer<RecoverFundsResponse>.Default.Equals(_recovery, other._recovery) && System.Collections.Generic.EqualityComparer<RecoveryVerdict>.Default.Equals(_verdict, other._verdict));
    }

    // Copy constructor
    protected CheckRecoverFundsResponse(CheckRecoverFundsResponse original)
    {
        _recovery = original._recovery;
        _verdict = original._verdict;
    }
    // Deconstruction
    public void Deconstruct(out RecoverFundsResponse recovery, out RecoveryVerdict verdict)
    {
        recovery = this.recovery;
        verdict = this.verdict;
    }
}
/// <summary>
/// The byte layout is recovery followed by verdict. Read, AllocationSize and Write must all keep
/// that order, or decoding misreads the stream.
/// </summary>
class FfiConverterTypeCheckRecoverFundsResponse: FfiConverterRustBuffer<CheckRecoverFundsResponse> {
    public static FfiConverterTypeCheckRecoverFundsResponse INSTANCE = new FfiConverterTypeCheckRecoverFundsResponse();

    public override CheckRecoverFundsResponse Read(BigEndianStream stream) {
        // C# evaluates arguments left to right, so the recovery is read before the verdict,
        // matching the order Write uses.
        return new CheckRecoverFundsResponse(FfiConverterTypeRecoverFundsResponse.INSTANCE.Read(stream), FfiConverterTypeRecoveryVerdict.INSTANCE.Read(stream));
    }

    public override int AllocationSize(CheckRecoverFundsResponse value) {
        return (
            FfiConverterTypeRecoverFundsResponse.INSTANCE.AllocationSize(value.recovery) +
            FfiConverterTypeRecoveryVerdict.INSTANCE.AllocationSize(value.verdict)
        );
    }

    public override void Write(CheckRecoverFundsResponse value, BigEndianStream stream) {
        FfiConverterTypeRecoverFundsResponse.INSTANCE.Write(value.recovery, stream);
        FfiConverterTypeRecoveryVerdict.INSTANCE.Write(value.verdict, stream);
    }
}


/// <summary>
/// Quote made of an unsigned 32-bit count, two unsigned 64-bit amounts, an optional third amount
/// and a flag. The record itself enforces no relation between these values.
/// </summary>
public record ClaimDepositQuote: System.IEquatable<ClaimDepositQuote>
{
    private readonly uint _confirmationsRequired;
    private readonly ulong _creditAmountSats;
    private readonly ulong _feeSats;
    /// <summary>
    /// Null means no value was supplied. It stays distinct from 0 in equality, hashing and the
    /// optional encoding.
    /// </summary>
    private readonly ulong? _maxFeeSats;
    private readonly bool _isEstimate;
    public ClaimDepositQuote(uint confirmationsRequired, ulong creditAmountSats, ulong feeSats, ulong? maxFeeSats, bool isEstimate) {
        _confirmationsRequired = confirmationsRequired;
        _creditAmountSats = creditAmountSats;
        _feeSats = feeSats;
        _maxFeeSats = maxFeeSats;
        _isEstimate = isEstimate;
    }

    protected virtual System.Type EqualityContract 
    {
        get => typeof(ClaimDepositQuote);
    }

    public uint confirmationsRequired
    {
        get => _confirmationsRequired;
        init => _confirmationsRequired = value;
    }
    public ulong creditAmountSats
    {
        get => _creditAmountSats;
        init => _creditAmountSats = value;
    }
    public ulong feeSats
    {
        get => _feeSats;
        init => _feeSats = value;
    }
    public ulong? maxFeeSats
    {
        get => _maxFeeSats;
        init => _maxFeeSats = value;
    }
    public bool isEstimate
    {
        get => _isEstimate;
        init => _isEstimate = value;
    }

    public override string ToString()
    {
        var sb = new System.Text.StringBuilder();
        sb.Append("ClaimDepositQuote");
        sb.Append(" { ");
        if (PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }
    protected virtual bool PrintMembers(System.Text.StringBuilder builder)
    {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("confirmationsRequired = ");
        builder.Append(confirmationsRequired);
        builder.Append(", creditAmountSats = ");
        builder.Append(creditAmountSats);
        builder.Append(", feeSats = ");
        builder.Append(feeSats);
        builder.Append(", maxFeeSats = ");
        // A null maxFeeSats goes to Append(object) as null and appends nothing, so the text reads
        // "maxFeeSats = , isEstimate = ...".
        builder.Append(maxFeeSats);
        builder.Append(", isEstimate = ");
        builder.Append(isEstimate);
        return true;
    }

    public override int GetHashCode() {
        // Folds all five fields into the same multiply-and-add chain. Nullable<ulong> hashes null
        // as 0, so a null maxFeeSats and a maxFeeSats of 0 both hash 0 for that term.
        return (((((System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + System.Collections.Generic.EqualityComparer<uint>.Default.GetHashCode(_confirmationsRequired)) * -1521134295 + System.Collections.Generic.EqualityComparer<ulong>.Default.GetHashCode(_creditAmountSats)) * -1521134295 + System.Collections.Generic.EqualityComparer<ulong>.Default.GetHashCode(_feeSats)) * -1521134295 + System.Collections.Generic.EqualityComparer<ulong?>.Default.GetHashCode(_maxFeeSats)) * -1521134295 + System.Collections.Generic.EqualityComparer<bool>.Default.GetHashCode(_isEstimate));
    }

    public virtual bool Equals(ClaimDepositQuote? other) {
        // Two quotes whose maxFeeSats are both null are equal on that field, but null and 0 are
        // not equal, even though they hash alike.
        return ((object)this == (object?)other) || (other is not null && EqualityContract == other.EqualityContract && System.Collections.Generic.EqualityComparer<uint>.Default.Equals(_confirmationsRequired, other._confirmationsRequired) && System.Collections.Generic.EqualityComparer<ulong>.Default.Equals(_creditAmountSats, other._creditAmountSats) && System.Collections.Generic.EqualityComparer<ulong>.Default.Equals(_feeSats, other._feeSats) && System.Collections.Generic.EqualityComparer<ulong?>.Default.Equals(_maxFeeSats, other._maxFeeSats) && System.Collections.Generic.EqualityComparer<bool>.Default.Equals(_isEstimate, other._isEstimate));
    }

    // Copy constructor
    protected ClaimDepositQuote(ClaimDepositQuote original)
    {
        _confirmationsRequired = original._confirmationsRequired;
        _creditAmountSats = original._creditAmountSats;
        _feeSats = original._feeSats;
        _maxFeeSats = original._maxFeeSats;
        _isEstimate = original._isEstimate;
    }
    // Deconstruction
    public void Deconstruct(out uint confirmationsRequired, out ulong creditAmountSats, out ulong feeSats, out ulong? maxFeeSats, out bool isEstimate)
    {
        confirmationsRequired = this.confirmationsRequired;
        creditAmountSats = this.creditAmountSats;
        feeSats = this.feeSats;
        maxFeeSats = this.maxFeeSats;
        isEstimate = this.isEstimate;
    }
}
/// <summary>
/// Encodes the five fields in declaration order: uint32, uint64, uint64, optional uint64, boolean.
/// </summary>
class FfiConverterTypeClaimDepositQuote: FfiConverterRustBuffer<ClaimDepositQuote> {
    public static FfiConverterTypeClaimDepositQuote INSTANCE = new FfiConverterTypeClaimDepositQuote();

    public override ClaimDepositQuote Read(BigEndianStream stream) {
        // The argument order fixes the read order. If the two UInt64 reads were swapped relative
        // to Write, creditAmountSats and feeSats would silently trade values with no error raised.
        return new ClaimDepositQuote(FfiConverterUInt32.INSTANCE.Read(stream), FfiConverterUInt64.INSTANCE.Read(stream), FfiConverterUInt64.INSTANCE.Read(stream), FfiConverterOptionalUInt64.INSTANCE.Read(stream), FfiConverterBoolean.INSTANCE.Read(stream));
    }

    /// <summary>
    /// Sums each field's own size from the same converters Write uses, so the buffer matches what
    /// Write produces.
    /// </summary>
    public override int AllocationSize(ClaimDepositQuote value) {
        return (
            FfiConverterUInt32.INSTANCE.AllocationSize(value.confirmationsRequired) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.creditAmountSats) +
            FfiConverterUInt64.INSTANCE.AllocationSize(value.feeSats) +
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.maxFeeSats) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.isEstimate)
        );
    }

    public override void Write(ClaimDepositQuote value, BigEndianStream stream) {
        FfiConverterUInt32.INSTANCE.Write(value.confirmationsRequired, stream);
        FfiConverterUInt64.INSTANCE.Write(value.creditAmountSats, stream);
        FfiConverterUInt64.INSTANCE.Write(value.feeSats, stream);
        // The optional converter decides how the stream marks whether maxFeeSats is present or
        // absent.
        FfiConverterOptionalUInt64.INSTANCE.Write(value.maxFeeSats, stream);
        FfiConverterBoolean.INSTANCE.Write(value.isEstimate, stream);
    }
}
}
