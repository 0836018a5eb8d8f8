/*
 * Defines three immutable value records: a transfer authorization request carrying a transferee
 * pubkey, a batch payment recipient, and a per-token batch total. Each is paired with a converter
 * that writes and reads it as a sequence of fields on a BigEndianStream. Each record compares,
 * hashes and prints by its fields plus its EqualityContract type. Each converter's Read consumes
 * fields in the same order its Write emits them, and AllocationSize sums per-field sizes from the
 * same field converters, so adding or reordering a field means changing all three methods
 * together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Text;

namespace Bralatra.Sdk.Spark {
/// <summary>
/// Holds the single transfereePubkey string, which, together with EqualityContract, drives
/// equality, hashing and printing.
/// </summary>
public record AuthorizeTransferRequest: IEquatable<AuthorizeTransferRequest> {
    private readonly string _transfereePubkey;

    public AuthorizeTransferRequest(string transfereePubkey) {
            this._transfereePubkey = transfereePubkey;
    }
    /// <summary>
    /// Equals requires both sides to report the same contract, so a subclass overriding this stays
    /// unequal to a plain AuthorizeTransferRequest holding the same key.
    /// </summary>
    protected virtual Type EqualityContract => typeof(AuthorizeTransferRequest);
    public string transfereePubkey { get => _transfereePubkey; init { _transfereePubkey = value; } }

    /// <summary>
    /// Produces for example "AuthorizeTransferRequest { transfereePubkey = abc }". The space before
    /// the closing brace is added only when PrintMembers reports that it wrote members.
    /// </summary>
    public override string ToString() {
        StringBuilder sb = new StringBuilder();
        sb.Append("AuthorizeTransferRequest" + " { ");
        if (this.PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }
    protected virtual bool PrintMembers(StringBuilder builder) {
        // Throws InsufficientExecutionStackException rather than overflowing the stack if printing
        // recurses deeply.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("transfereePubkey = ");
        builder.Append(transfereePubkey);
        return true;
    }


    public override int GetHashCode() {
        // Folds the contract hash and the field hash with the multiplier -1521134295, so the fold
        // order is part of the hash value.
        return EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_transfereePubkey);
    }

    public virtual bool Equals(AuthorizeTransferRequest? other) {
        // Reference identity short-circuits to true; otherwise a null other, a different contract
        // or an ordinal string mismatch gives false.
        return (object)this == other || (other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<string>.Default.Equals(_transfereePubkey, other._transfereePubkey));
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    protected AuthorizeTransferRequest(AuthorizeTransferRequest original) {
        this._transfereePubkey = original._transfereePubkey;
    }
    public void Deconstruct(out string transfereePubkey) {
        transfereePubkey = this.transfereePubkey;
    }
}

/// <summary>
/// Encodes the request as nothing but its one string field, so its size and layout are exactly
/// those of that string.
/// </summary>
class FfiConverterTypeAuthorizeTransferRequest: FfiConverterRustBuffer<AuthorizeTransferRequest> {
    /// <summary>
    /// Shared instance that callers use instead of constructing new converters.
    /// </summary>
    public static FfiConverterTypeAuthorizeTransferRequest INSTANCE = new FfiConverterTypeAuthorizeTransferRequest();

    public override AuthorizeTransferRequest Read(BigEndianStream stream) {
        return new AuthorizeTransferRequest(
            FfiConverterString.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(AuthorizeTransferRequest value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.transfereePubkey);
    }

    public override void Write(AuthorizeTransferRequest value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.transfereePubkey, stream);
    }
}

/// <summary>
/// A single recipient in a batch payment. The payment method (Spark address, Spark invoice,
/// Lightning invoice, or on-chain Bitcoin address) is detected from `payment_request`.
/// </summary>
public record BatchRecipient: IEquatable<BatchRecipient> {
    private readonly string _paymentRequest;
    private readonly BigInteger? _amount;
    private readonly string? _tokenIdentifier;

    /// <summary>
    /// amount and tokenIdentifier default to null, so new BatchRecipient("addr") leaves both unset.
    /// </summary>
    public BatchRecipient(string paymentRequest, BigInteger? amount = null, string? tokenIdentifier = null) {
            this._paymentRequest = paymentRequest;
            this._amount = amount;
            this._tokenIdentifier = tokenIdentifier;
    }
    protected virtual Type EqualityContract => typeof(BatchRecipient);
    public string paymentRequest { get => _paymentRequest; init { _paymentRequest = value; } }
    public BigInteger? amount { get => _amount; init { _amount = value; } }

    /// <summary>
    /// Token identifier to use for the payment when `payment_request` is a Spark address
    /// or Spark invoice with the `SparkAddress` method. Ignored for Lightning and on-chain
    /// payments.
    /// </summary>
    public string? tokenIdentifier { get => _tokenIdentifier; init { _tokenIdentifier = value; } }

    public override string ToString() {
        StringBuilder sb = new StringBuilder();
        sb.Append("BatchRecipient" + " { ");
        if (this.PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }
    protected virtual bool PrintMembers(StringBuilder builder) {
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("paymentRequest = ");
        builder.Append(paymentRequest);
        builder.Append(", amount = ");
        // A null amount or tokenIdentifier appends nothing, so such a recipient prints as
        // "paymentRequest = x, amount = , tokenIdentifier = ".
        builder.Append(amount);
        builder.Append(", tokenIdentifier = ");
        builder.Append(tokenIdentifier);
        return true;
    }


    public override int GetHashCode() {
        // Folds contract, paymentRequest, amount and tokenIdentifier in turn. Null amount and
        // token hash through the default comparers without throwing.
        return (((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_paymentRequest)) * -1521134295 + EqualityComparer<BigInteger?>.Default.GetHashCode(_amount)) * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(_tokenIdentifier));
    }

    public virtual bool Equals(BatchRecipient? other) {
        // Two null amounts compare equal on that field, while a null amount and an amount of 0
        // differ, because the nullable comparer separates absent from zero.
        return (object)this == other || (other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<string>.Default.Equals(_paymentRequest, other._paymentRequest) && EqualityComparer<BigInteger?>.Default.Equals(_amount, other._amount) && EqualityComparer<string?>.Default.Equals(_tokenIdentifier, other._tokenIdentifier));
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    protected BatchRecipient(BatchRecipient original) {
        this._paymentRequest = original._paymentRequest;
        this._amount = original._amount;
        this._tokenIdentifier = original._tokenIdentifier;
    }
    public void Deconstruct(out string paymentRequest, out BigInteger? amount, out string? tokenIdentifier) {
        paymentRequest = this.paymentRequest;
        amount = this.amount;
        tokenIdentifier = this.tokenIdentifier;
    }
}

/// <summary>
/// Writes paymentRequest, then the optional amount, then the optional token identifier. Read
/// rebuilds the record positionally from the same sequence.
/// </summary>
class FfiConverterTypeBatchRecipient: FfiConverterRustBuffer<BatchRecipient> {
    public static FfiConverterTypeBatchRecipient INSTANCE = new FfiConverterTypeBatchRecipient();

    public override BatchRecipient Read(BigEndianStream stream) {
        return new BatchRecipient(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterOptionalTypeu128.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Passes null fields straight to the optional converters, which decide how much space an
    /// absent value takes.
    /// </summary>
    public override int AllocationSize(BatchRecipient value) {
        return 
            FfiConverterString.INSTANCE.AllocationSize(value.paymentRequest) +
            FfiConverterOptionalTypeu128.INSTANCE.AllocationSize(value.amount) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.tokenIdentifier);
    }

    public override void Write(BatchRecipient value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.paymentRequest, stream);
            FfiConverterOptionalTypeu128.INSTANCE.Write(value.amount, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.tokenIdentifier, stream);
    }
}

/// <summary>
/// Total amount the sender will be debited for a particular token across the batch. Each
/// entry maps 1:1 to one `TokenTransferInput` that the backend will send.
/// </summary>
public record BatchTotal: IEquatable<BatchTotal> {
    private readonly string? _tokenIdentifier;
    private readonly BigInteger _amount;

    /// <summary>
    /// Unlike BatchRecipient, amount is required here and only the token identifier may be null.
    /// </summary>
    public BatchTotal(string? tokenIdentifier, BigInteger amount) {
            this._tokenIdentifier = tokenIdentifier;
            this._amount = amount;
    }
    protected virtual Type EqualityContract => typeof(BatchTotal);
    /// <summary>
    /// `None` for bitcoin (sats), `Some(identifier)` for Spark tokens.
    /// </summary>
    public string? tokenIdentifier { get => _tokenIdentifier; init { _tokenIdentifier = value; } }
    public BigInteger amount { get => _amount; init { _amount = value; } }

    public override string ToString() {
        StringBuilder sb = new StringBuilder();
        sb.Append("BatchTotal" + " { ");
        if (this.PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }
    /// <summary>
    /// With a null token and amount 5, ToString yields "BatchTotal { tokenIdentifier = , amount = 5
    /// }".
    /// </summary>
    protected virtual bool PrintMembers(StringBuilder builder) {
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("tokenIdentifier = ");
        builder.Append(tokenIdentifier);
        builder.Append(", amount = ");
        builder.Append(amount);
        return true;
    }


    public override int GetHashCode() {
        // Same fold as the other records, over the token identifier and then the amount.
        return (EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(_tokenIdentifier)) * -1521134295 + EqualityComparer<BigInteger>.Default.GetHashCode(_amount);
    }

    public virtual bool Equals(BatchTotal? other) {
        // Both a matching token identifier (including both null) and an equal amount are needed
        // for equality.
        return (object)this == other || (other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<string?>.Default.Equals(_tokenIdentifier, other._tokenIdentifier) && EqualityComparer<BigInteger>.Default.Equals(_amount, other._amount));
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    protected BatchTotal(BatchTotal original) {
        this._tokenIdentifier = original._tokenIdentifier;
        this._amount = original._amount;
    }
    public void Deconstruct(out string? tokenIdentifier, out BigInteger amount) {
        tokenIdentifier = this.tokenIdentifier;
        amount = this.amount;
    }
}

class FfiConverterTypeBatchTotal: FfiConverterRustBuffer<BatchTotal> {
    public static FfiConverterTypeBatchTotal INSTANCE = new FfiConverterTypeBatchTotal();

    /// <summary>
    /// Reads the optional token identifier before the amount, the same order Write uses.
    /// </summary>
    public override BatchTotal Read(BigEndianStream stream) {
        return new BatchTotal(
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterTypeu128.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(BatchTotal value) {
        return 
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.tokenIdentifier) +
            FfiConverterTypeu128.INSTANCE.AllocationSize(value.amount);
    }

    public override void Write(BatchTotal value, BigEndianStream stream) {
            FfiConverterOptionalString.INSTANCE.Write(value.tokenIdentifier, stream);
            // Uses the non-optional u128 converter, so every encoded total carries an amount after
            // its token field.
            FfiConverterTypeu128.INSTANCE.Write(value.amount, stream);
    }
}
}
