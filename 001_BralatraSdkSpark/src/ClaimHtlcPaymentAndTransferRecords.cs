/*
 * Defines three immutable request and response records for claiming an HTLC payment or a transfer,
 * each paired with a converter that moves it across a byte stream. Records compare by runtime type
 * plus every field, and print as "Name { field = value }". Each converter's Read, AllocationSize
 * and Write visit the record's fields in one fixed order, delegating each field to that field
 * type's shared converter instance. Read must consume fields in the order Write emitted them, or
 * later fields decode from the wrong bytes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

namespace Bralatra.Sdk.Spark;





// Helpers for structure <c>ClaimHtlcPaymentRequest</c>
public record ClaimHtlcPaymentRequest : IEquatable<ClaimHtlcPaymentRequest>
{
    /// <summary>
    /// Readonly, yet still settable through the init accessor below, because C# lets init accessors
    /// assign readonly fields during object initialization.
    /// </summary>
    readonly string _preimage;

    // Default memberwise constructor

    public ClaimHtlcPaymentRequest(string preimage)
    {
        _preimage = preimage;
    }

    public string preimage {
        get {
            return _preimage;
        }
        // Runs only in object initializers and `with` expressions, so the record stays immutable
        // after construction.
        init {
            _preimage = value;
        }
    }

    // Override of ToString()
    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("ClaimHtlcPaymentRequest");
        builder.Append(" { ");
        // PrintMembers here always returns true, so the closing space is always added, giving for
        // example "ClaimHtlcPaymentRequest { preimage = abc }".
        if (PrintMembers(builder)) {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
        // Throws InsufficientExecutionStackException when the stack is nearly exhausted, which
        // guards against deep recursion when nested members print themselves.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("preimage = ");
        builder.Append(preimage);
        return true;
    }

    // Override of GetHashCode
    public override int GetHashCode()  {
        // Seeds the hash with the runtime type, so a derived record holding the same preimage will
        // usually hash differently.
        var hashCode = EqualityComparer<Type>.Default.GetHashCode(EqualityContract);
        // Mixes in the field as hash * -1521134295 + fieldHash; a null preimage contributes 0
        // through the default string comparer.
        hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_preimage);
        return hashCode;
    }

    // Copy constructor
    protected ClaimHtlcPaymentRequest(ClaimHtlcPaymentRequest original)
    {
        // Used by `with` expressions: the clone starts from the original's field, and any init
        // setters then overwrite it.
        _preimage = original._preimage;
    }



    public virtual Boolean Equals(ClaimHtlcPaymentRequest? other)
    {
        if (ReferenceEquals(this, other)) {
            return true;
        }
        if (other is null) {
            return false;
        }
        // Checking EqualityContract first keeps a base instance from equaling a derived instance,
        // even when their fields match.
        return this.EqualityContract == other.EqualityContract && 
                EqualityComparer<string>.Default.Equals(this._preimage, other._preimage);
    }




    /// <summary>
    /// Lets positional patterns extract the single field.
    /// </summary>
    public void Deconstruct(out string preimage)
    {
        preimage = this.preimage;
    }


}




class FfiConverterTypeClaimHtlcPaymentRequest: FfiConverterRustBuffer<ClaimHtlcPaymentRequest> {
    /// <summary>
    /// One shared instance, which the enclosing converters reach through INSTANCE instead of
    /// allocating their own.
    /// </summary>
    public static FfiConverterTypeClaimHtlcPaymentRequest INSTANCE = new FfiConverterTypeClaimHtlcPaymentRequest();

    

    /// <summary>
    /// The single field is the whole payload, so the stream must already sit at the start of the
    /// encoded preimage.
    /// </summary>
    public override ClaimHtlcPaymentRequest Read(BigEndianStream stream) {
        return new ClaimHtlcPaymentRequest(
        
            FfiConverterString.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Reports the byte count that Write will emit, so a caller can size a buffer before writing.
    /// </summary>
    public override int AllocationSize(ClaimHtlcPaymentRequest value) {
        
            return FfiConverterString.INSTANCE.AllocationSize(value.preimage);
        
    }

    public override void Write(ClaimHtlcPaymentRequest value, BigEndianStream stream) {
        
            FfiConverterString.INSTANCE.Write(value.preimage, stream);
        
    }
}





// Helpers for structure <c>ClaimHtlcPaymentResponse</c>
public record ClaimHtlcPaymentResponse : IEquatable<ClaimHtlcPaymentResponse>
{
    readonly Payment _payment;

    // Default memberwise constructor

    public ClaimHtlcPaymentResponse(Payment payment)
    {
        _payment = payment;
    }

    public Payment payment {
        get {
            return _payment;
        }
        init {
            _payment = value;
        }
    }

    // Override of ToString()
    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("ClaimHtlcPaymentResponse");
        builder.Append(" { ");
        if (PrintMembers(builder)) {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("payment = ");
        // Append(object) calls the payment's ToString, so a nested Payment prints inline; a null
        // payment appends nothing.
        builder.Append(payment);
        return true;
    }

    // Override of GetHashCode
    public override int GetHashCode()  {
        var hashCode = EqualityComparer<Type>.Default.GetHashCode(EqualityContract);
        // Same hash mixing as the request record, except the payment's contribution comes from the
        // default comparer for Payment.
        hashCode = hashCode * -1521134295 + EqualityComparer<Payment>.Default.GetHashCode(_payment);
        return hashCode;
    }

    // Copy constructor
    protected ClaimHtlcPaymentResponse(ClaimHtlcPaymentResponse original)
    {
        _payment = original._payment;
    }



    public virtual Boolean Equals(ClaimHtlcPaymentResponse? other)
    {
        if (ReferenceEquals(this, other)) {
            return true;
        }
        if (other is null) {
            return false;
        }
        return this.EqualityContract == other.EqualityContract && 
                EqualityComparer<Payment>.Default.Equals(this._payment, other._payment);
    }




    public void Deconstruct(out Payment payment)
    {
        payment = this.payment;
    }


}




class FfiConverterTypeClaimHtlcPaymentResponse: FfiConverterRustBuffer<ClaimHtlcPaymentResponse> {
    public static FfiConverterTypeClaimHtlcPaymentResponse INSTANCE = new FfiConverterTypeClaimHtlcPaymentResponse();

    

    /// <summary>
    /// The payment is decoded in full by its own converter, so every payment field comes off the
    /// stream here.
    /// </summary>
    public override ClaimHtlcPaymentResponse Read(BigEndianStream stream) {
        return new ClaimHtlcPaymentResponse(
        
            FfiConverterTypePayment.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(ClaimHtlcPaymentResponse value) {
        
            return FfiConverterTypePayment.INSTANCE.AllocationSize(value.payment);
        
    }

    public override void Write(ClaimHtlcPaymentResponse value, BigEndianStream stream) {
        
            FfiConverterTypePayment.INSTANCE.Write(value.payment, stream);
        
    }
}





// Helpers for structure <c>ClaimTransferRequest</c>
public record ClaimTransferRequest : IEquatable<ClaimTransferRequest>
{
    /// <summary>
    /// Required authorization for the claim.
    /// </summary>
    readonly TransferAuthorization _authorization;
    /// <summary>
    /// Optional description; the constructor defaults it to null when the caller omits it.
    /// </summary>
    readonly string? _description;

    // Default memberwise constructor

    public ClaimTransferRequest(TransferAuthorization authorization, string? description = null)
    {
        _authorization = authorization;
        _description = description;
    }

    public TransferAuthorization authorization {
        get {
            return _authorization;
        }
        init {
            _authorization = value;
        }
    }

    public string? description {
        get {
            return _description;
        }
        init {
            _description = value;
        }
    }

    // Override of ToString()
    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("ClaimTransferRequest");
        builder.Append(" { ");
        if (PrintMembers(builder)) {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("authorization = ");
        builder.Append(authorization);
        builder.Append(", description = ");
        // A null description appends nothing, so it prints as "description = " followed directly
        // by the closing " }".
        builder.Append(description);
        return true;
    }

    // Override of GetHashCode
    public override int GetHashCode()  {
        var hashCode = EqualityComparer<Type>.Default.GetHashCode(EqualityContract);
        hashCode = hashCode * -1521134295 + EqualityComparer<TransferAuthorization>.Default.GetHashCode(_authorization);
        // Second mixing round: ((typeHash * -1521134295 + authHash) * -1521134295 + descHash); a
        // null description adds 0.
        hashCode = hashCode * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(_description);
        return hashCode;
    }

    // Copy constructor
    protected ClaimTransferRequest(ClaimTransferRequest original)
    {
        _authorization = original._authorization;
        _description = original._description;
    }



    public virtual Boolean Equals(ClaimTransferRequest? other)
    {
        if (ReferenceEquals(this, other)) {
            return true;
        }
        if (other is null) {
            return false;
        }
        // Both fields must match; two null descriptions count as equal under the default string
        // comparer.
        return this.EqualityContract == other.EqualityContract && 
                EqualityComparer<TransferAuthorization>.Default.Equals(this._authorization, other._authorization) &&
                EqualityComparer<string?>.Default.Equals(this._description, other._description);
    }




    public void Deconstruct(out TransferAuthorization authorization, out string? description)
    {
        authorization = this.authorization;
        description = this.description;
    }


}




class FfiConverterTypeClaimTransferRequest: FfiConverterRustBuffer<ClaimTransferRequest> {
    public static FfiConverterTypeClaimTransferRequest INSTANCE = new FfiConverterTypeClaimTransferRequest();

    

    public override ClaimTransferRequest Read(BigEndianStream stream) {
        // Constructor arguments are evaluated left to right, so the authorization is read before
        // the optional description, matching Write's order.
        return new ClaimTransferRequest(
        
            FfiConverterTypeTransferAuthorization.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(ClaimTransferRequest value) {
        
            // Total size is the sum of both field sizes, mirroring the two writes below.
            return 
                FfiConverterTypeTransferAuthorization.INSTANCE.AllocationSize(value.authorization) +
                FfiConverterOptionalString.INSTANCE.AllocationSize(value.description);
        
    }

    public override void Write(ClaimTransferRequest value, BigEndianStream stream) {
        
            // Authorization first, then the optional description; swapping these would break Read,
            // which expects this exact order.
            FfiConverterTypeTransferAuthorization.INSTANCE.Write(value.authorization, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.description, stream);
        
    }
}
