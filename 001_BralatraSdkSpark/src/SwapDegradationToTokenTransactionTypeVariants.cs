/*
 * Converts several SDK values to and from a stream: plain enums are sent as one int equal to the
 * member's numeric value plus one, while the SyncError and TokenAllowanceLimit record hierarchies
 * are sent as an int variant tag followed by that variant's fields. Each converter exposes one
 * shared INSTANCE and keeps Read, AllocationSize and Write in step, so the size reported for a
 * value covers the tag and payload that Write emits and that Read consumes in the same order. The
 * records write their own equality, hashing and printing so that the runtime variant type, not
 * only field values, decides equality.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Numerics;

namespace Bralatra.Sdk.Spark;

#nullable enable

// FfiConverter instances
internal class FfiConverterTypeSwapDegradation: FfiConverterRustBuffer<SwapDegradation>
{
    public static FfiConverterTypeSwapDegradation INSTANCE = new FfiConverterTypeSwapDegradation();

    /// <summary>
    /// Reads the tag and shifts it down by one, so a stream value of 1 becomes the member with
    /// numeric value 0 and 3 becomes 2; a stream value of 0 yields -1, which Enum.IsDefined rejects
    /// unless the enum defines -1, and any undefined result raises InternalException instead of
    /// producing an out-of-range enum.
    /// </summary>
    public override SwapDegradation Read(BigEndianStream stream)
    {
        var value = stream.ReadInt() - 1;
        if (Enum.IsDefined(typeof(SwapDegradation), value))
        {
            return (SwapDegradation)value;
        }
        else
        {
            throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeSwapDegradation.Read()");
        }
    }

    /// <summary>
    /// Every member costs the same fixed 4 counted for its single int tag, whichever member is
    /// passed.
    /// </summary>
    public override int AllocationSize(SwapDegradation value)
    {
        return 4;
    }

    /// <summary>
    /// Inverse of Read: adds one before writing, so member 0 goes out as 1 and Read turns it back
    /// into 0.
    /// </summary>
    public override void Write(SwapDegradation value, BigEndianStream stream)
    {
        stream.WriteInt((int)value + 1);
    }
}



/// <summary>
/// Sync-layer errors.
/// </summary>
public record SyncError : System.IEquatable<SyncError> {
    
    
    
    /// <summary>
    /// Identifies the runtime variant; Equals compares it so a Network and a Generic holding the
    /// same message are never equal, and each variant overrides it with its own type.
    /// </summary>
    protected virtual System.Type EqualityContract { 
        get {
            return typeof(SyncError);
        }
    }

    
    /// <summary>
    /// Prints the type name with braces around PrintMembers' output; the base prints no members, so
    /// a bare SyncError renders as "SyncError { }".
    /// </summary>
    public override string ToString()
    {
        var sb = new System.Text.StringBuilder();
        sb.Append("SyncError");
        sb.Append(" { ");
        if (PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    /// <summary>
    /// Returning false tells callers nothing was appended, which lets a derived PrintMembers skip
    /// the leading comma and ToString skip the trailing space.
    /// </summary>
    protected virtual bool PrintMembers(StringBuilder builder) {
        
        return false;
    }

    
    /// <summary>
    /// Hashes only the runtime type, matching Equals, which at this level compares nothing else;
    /// variants fold their fields into this value.
    /// </summary>
    public override int GetHashCode()
    {
        return System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract);
    }

    
    /// <summary>
    /// The order matters: the reference check short-circuits identical instances, the null check
    /// keeps the later other.EqualityContract access from dereferencing null, and the contract
    /// check rejects instances of a different variant.
    /// </summary>
    public virtual bool Equals(SyncError? other)
    {
        if (ReferenceEquals(this, other))
        {
            return true;
        }

        if (other is null)
        {
            return false;
        }

        if (EqualityContract != other.EqualityContract)
        {
            return false;
        }

        return true;
    }

				/// <summary>
				/// Copy constructor used when cloning for a with expression; the base has no
				/// fields, so there is nothing to copy.
				/// </summary>
				protected SyncError(SyncError original)
    {
        
    }

    /// <summary>
    /// Public, so a bare SyncError with no variant can be created; the converter's AllocationSize
    /// and Write throw InternalException for such an instance because it matches neither case.
    /// </summary>
    public SyncError()
    {
        
    }
    /// <summary>
    /// Network transport error.
    /// </summary>
    public record Network(string message) : SyncError, System.IEquatable<Network>
    {
        protected override System.Type EqualityContract => typeof(Network);

        /// <summary>
        /// Example: new Network("timeout").ToString() yields "Network { message = timeout }",
        /// because the base PrintMembers returns false and no comma precedes the field.
        /// </summary>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("Network");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder) {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("message = ");
            // A null message appends nothing, leaving "message = " with an empty value.
            builder.Append(message);
            return true;
        }

        public override int GetHashCode()
        {
            // Multiplies the type-based base hash by a fixed constant and adds the message hash;
            // in the default unchecked context the product wraps on overflow, and a null message
            // contributes 0.
            return base.GetHashCode() * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this.message);
        }

        public virtual bool Equals(Network? other)
        {
            // base.Equals returns false for null or for another variant before other.message is
            // read, so the && keeps the field comparison from dereferencing null.
            return ReferenceEquals(this, other) || base.Equals(other) && EqualityComparer<string>.Default.Equals(message, other.message);
        }

		/// <summary>
		/// Copies the message so a clone made with a with expression compares equal to its source
		/// until changed.
		/// </summary>
		protected Network(Network original) : base(original)
        {
            message = original.message;
        }
        /// <summary>
        /// Enables positional patterns such as Network(var m) to pull out the message.
        /// </summary>
        public void Deconstruct(out string message)
        {
            message = this.message;
        }
    }

    /// <summary>
    /// Any other sync error.
    /// </summary>
    public record Generic(string message) : SyncError, System.IEquatable<Generic>
    {
        protected override System.Type EqualityContract => typeof(Generic);

        /// <summary>
        /// Same layout as Network's ToString with "Generic" as the prefix, e.g. "Generic { message
        /// = disk full }".
        /// </summary>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("Generic");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder) {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("message = ");
            builder.Append(message);
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this.message);
        }

        public virtual bool Equals(Generic? other)
        {
            // Equal only when both are Generic and the messages match under ordinal string
            // comparison; a Network with the same text is not equal.
            return ReferenceEquals(this, other) || base.Equals(other) && EqualityComparer<string>.Default.Equals(message, other.message);
        }

		protected Generic(Generic original) : base(original)
        {
            message = original.message;
        }
        public void Deconstruct(out string message)
        {
            message = this.message;
        }
    }

}

/// <summary>
/// Serialises SyncError as a 1-based variant tag followed by the message string; the tag is read
/// and written as is, unlike the plus-one enum converters.
/// </summary>
internal class FfiConverterTypeSyncError : FfiConverterRustBuffer<SyncError> {
    public static FfiConverterRustBuffer<SyncError> INSTANCE = new FfiConverterTypeSyncError();

    /// <summary>
    /// Tag 1 builds Network and tag 2 builds Generic, each reading its message next from the same
    /// stream; any other tag, including 0, throws InternalException before any payload is read.
    /// </summary>
    public override SyncError Read(BigEndianStream stream)
    {
        var value = stream.ReadInt();
        switch (value)
        {
            case 1:
            
                return new SyncError.Network(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
            
            case 2:
            
                return new SyncError.Generic(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
            
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeSyncError.Read()", value));
        }
    }

    public override int AllocationSize(SyncError value)
    {
        switch (value)
        {
            case SyncError.Network variant_value:
                // Size is the 4 counted for the tag plus whatever FfiConverterString reports for
                // the message.
                return 4
                      + FfiConverterString.INSTANCE.AllocationSize(variant_value.message);
            case SyncError.Generic variant_value:
                return 4
                      + FfiConverterString.INSTANCE.AllocationSize(variant_value.message);
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeSyncError.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Writes the tag before the message, the order Read expects; the tag numbers here must stay
    /// equal to those Read switches on.
    /// </summary>
    public override void Write(SyncError value, BigEndianStream stream)
    {
        switch (value)
        {
            case SyncError.Network variant_value:
                stream.WriteInt(1);
                FfiConverterString.INSTANCE.Write(variant_value.message, stream);
                break;
            case SyncError.Generic variant_value:
                stream.WriteInt(2);
                FfiConverterString.INSTANCE.Write(variant_value.message, stream);
                break;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeSyncError.Write()", value));
        }
    }
}



/// <summary>
/// Uses the same plus-one mapping as the SwapDegradation converter, so a stream value of 1 reads
/// back as the member numbered 0.
/// </summary>
internal class FfiConverterTypeTokenAllowanceErrorReason: FfiConverterRustBuffer<TokenAllowanceErrorReason>
{
    public static FfiConverterTypeTokenAllowanceErrorReason INSTANCE = new FfiConverterTypeTokenAllowanceErrorReason();

    public override TokenAllowanceErrorReason Read(BigEndianStream stream)
    {
        var value = stream.ReadInt() - 1;
        if (Enum.IsDefined(typeof(TokenAllowanceErrorReason), value))
        {
            return (TokenAllowanceErrorReason)value;
        }
        else
        {
            throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeTokenAllowanceErrorReason.Read()");
        }
    }

    public override int AllocationSize(TokenAllowanceErrorReason value)
    {
        return 4;
    }

    public override void Write(TokenAllowanceErrorReason value, BigEndianStream stream)
    {
        stream.WriteInt((int)value + 1);
    }
}



// Token-to-token allowance limit defined as either an unlimited amount or a specific integer amount
public record TokenAllowanceLimit : System.IEquatable<TokenAllowanceLimit> {
    
    
    
    /// <summary>
    /// Lets Equals tell Unlimited and Amount apart, since Unlimited has no fields to compare.
    /// </summary>
    protected virtual System.Type EqualityContract { 
        get {
            return typeof(TokenAllowanceLimit);
        }
    }

    
    public override string ToString()
    {
        var sb = new System.Text.StringBuilder();
        sb.Append("TokenAllowanceLimit");
        sb.Append(" { ");
        if (PrintMembers(sb)) {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    protected virtual bool PrintMembers(StringBuilder builder) {
        
        return false;
    }

    
    public override int GetHashCode()
    {
        return System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract);
    }

    
    public virtual bool Equals(TokenAllowanceLimit? other)
    {
        if (ReferenceEquals(this, other))
        {
            return true;
        }

        if (other is null)
        {
            return false;
        }

        if (EqualityContract != other.EqualityContract)
        {
            return false;
        }

        return true;
    }

				protected TokenAllowanceLimit(TokenAllowanceLimit original)
    {
        
    }

    public TokenAllowanceLimit()
    {
        
    }
    /// <summary>
    /// Fieldless variant: every Unlimited equals every other and prints as "Unlimited { }", because
    /// its PrintMembers defers to the base, which adds nothing.
    /// </summary>
    public record Unlimited() : TokenAllowanceLimit, System.IEquatable<Unlimited>
    {
        protected override System.Type EqualityContract => typeof(Unlimited);

        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("Unlimited");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder) {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
            // All Unlimited values share this hash, consistent with all of them being equal.
            return base.GetHashCode();
        }

        public virtual bool Equals(Unlimited? other)
        {
            return ReferenceEquals(this, other) || base.Equals(other);
        }
    }

    /// <summary>
    /// Carries an arbitrary-precision amount; the converter writes and reads it through the u128
    /// converter.
    /// </summary>
    public record Amount(System.Numerics.BigInteger amount) : TokenAllowanceLimit, System.IEquatable<Amount>
    {
        protected override System.Type EqualityContract => typeof(Amount);

        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("Amount");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder) {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("amount = ");
            // Uses BigInteger.ToString, so new Amount(1000) prints as "Amount { amount = 1000 }".
            builder.Append(amount.ToString());
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() * -1521134295 + System.Collections.Generic.EqualityComparer<System.Numerics.BigInteger>.Default.GetHashCode(this.amount);
        }

        public virtual bool Equals(Amount? other)
        {
            // BigInteger equality compares numeric value, so two separately built Amounts of 5 are
            // equal and hash alike.
            return ReferenceEquals(this, other) || base.Equals(other) && EqualityComparer<System.Numerics.BigInteger>.Default.Equals(amount, other.amount);
        }

		protected Amount(Amount original) : base(original)
        {
            // Copies the amount so a cloned Amount keeps its source's value.
            amount = original.amount;
        }
        public void Deconstruct(out System.Numerics.BigInteger amount)
        {
            amount = this.amount;
        }
    }

}

/// <summary>
/// Tag 1 is Unlimited with no payload and tag 2 is Amount followed by its value.
/// </summary>
internal class FfiConverterTypeTokenAllowanceLimit : FfiConverterRustBuffer<TokenAllowanceLimit> {
    public static FfiConverterRustBuffer<TokenAllowanceLimit> INSTANCE = new FfiConverterTypeTokenAllowanceLimit();

    /// <summary>
    /// An Unlimited is rebuilt from the tag alone, while tag 2 reads the amount next from the
    /// stream; other tags throw InternalException.
    /// </summary>
    public override TokenAllowanceLimit Read(BigEndianStream stream)
    {
        var value = stream.ReadInt();
        switch (value)
        {
            case 1:
            
                return new TokenAllowanceLimit.Unlimited();
            
            case 2:
            
                return new TokenAllowanceLimit.Amount(
                    FfiConverterTypeu128.INSTANCE.Read(stream)
                    );
            
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTokenAllowanceLimit.Read()", value));
        }
    }

    public override int AllocationSize(TokenAllowanceLimit value)
    {
        // Unlimited needs only the 4 counted for its tag; Amount adds the u128 converter's size
        // for its value.
        switch (value)
        {
            case TokenAllowanceLimit.Unlimited:
                return 4;
            case TokenAllowanceLimit.Amount variant_value:
                return 4
                      + FfiConverterTypeu128.INSTANCE.AllocationSize(variant_value.amount);
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTokenAllowanceLimit.AllocationSize()", value));
        }
    }

    public override void Write(TokenAllowanceLimit value, BigEndianStream stream)
    {
        // Tags and payload order mirror Read; a bare TokenAllowanceLimit built with the public
        // constructor matches no case and throws.
        switch (value)
        {
            case TokenAllowanceLimit.Unlimited:
                stream.WriteInt(1);
                break;
            case TokenAllowanceLimit.Amount variant_value:
                stream.WriteInt(2);
                FfiConverterTypeu128.INSTANCE.Write(variant_value.amount, stream);
                break;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeTokenAllowanceLimit.Write()", value));
        }
    }
}



/// <summary>
/// Same plus-one int mapping as the other plain enum converters, with Read rejecting values the
/// enum does not define.
/// </summary>
internal class FfiConverterTypeTokenAllowanceRole: FfiConverterRustBuffer<TokenAllowanceRole>
{
    public static FfiConverterTypeTokenAllowanceRole INSTANCE = new FfiConverterTypeTokenAllowanceRole();

    public override TokenAllowanceRole Read(BigEndianStream stream)
    {
        var value = stream.ReadInt() - 1;
        if (Enum.IsDefined(typeof(TokenAllowanceRole), value))
        {
            return (TokenAllowanceRole)value;
        }
        else
        {
            throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeTokenAllowanceRole.Read()");
        }
    }

    public override int AllocationSize(TokenAllowanceRole value)
    {
        return 4;
    }

    public override void Write(TokenAllowanceRole value, BigEndianStream stream)
    {
        stream.WriteInt((int)value + 1);
    }
}



/// <summary>
/// Status values use the plus-one int mapping too, so Read and Write must stay mirror images of
/// each other.
/// </summary>
internal class FfiConverterTypeTokenAllowanceStatus: FfiConverterRustBuffer<TokenAllowanceStatus>
{
    public static FfiConverterTypeTokenAllowanceStatus INSTANCE = new FfiConverterTypeTokenAllowanceStatus();

    public override TokenAllowanceStatus Read(BigEndianStream stream)
    {
        var value = stream.ReadInt() - 1;
        if (Enum.IsDefined(typeof(TokenAllowanceStatus), value))
        {
            return (TokenAllowanceStatus)value;
        }
        else
        {
            throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeTokenAllowanceStatus.Read()");
        }
    }

    public override int AllocationSize(TokenAllowanceStatus value)
    {
        return 4;
    }

    public override void Write(TokenAllowanceStatus value, BigEndianStream stream)
    {
        stream.WriteInt((int)value + 1);
    }
}



/// <summary>
/// Transaction types are also sent as their numeric value plus one, with a fixed 4 counted for each
/// value.
/// </summary>
internal class FfiConverterTypeTokenTransactionType: FfiConverterRustBuffer<TokenTransactionType>
{
    public static FfiConverterTypeTokenTransactionType INSTANCE = new FfiConverterTypeTokenTransactionType();

    public override TokenTransactionType Read(BigEndianStream stream)
    {
        var value = stream.ReadInt() - 1;
        if (Enum.IsDefined(typeof(TokenTransactionType), value))
        {
            return (TokenTransactionType)value;
        }
        else
        {
            throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeTokenTransactionType.Read()");
        }
    }

    public override int AllocationSize(TokenTransactionType value)
    {
        return 4;
    }

    public override void Write(TokenTransactionType value, BigEndianStream stream)
    {
        stream.WriteInt((int)value + 1);
    }
}
