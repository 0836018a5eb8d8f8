/*
 * Defines two closed sets of status values, each a base record with nested variant records, plus
 * one converter per set that moves values across a byte stream. InstantClaimStatus is Declined
 * (with an optional fee cap and a confirmation count), Submitted (with a claim id), or Claimed.
 * LnurlCallbackStatus is Ok or ErrorStatus (carrying error details). Each converter writes an
 * integer tag, counted as 4 bytes, followed by the variant's fields in a fixed order, and Read
 * must consume them in that same order. AllocationSize sizes a value before Write emits it.
 */
using System;
using System.Collections.Generic;
using System.Text;
#pragma warning disable 219, 1591


namespace Bralatra.Sdk.Spark {
/// <summary>
/// Base of the three nested variants. A bare instance made with the public constructor matches none
/// of them, so the converter's AllocationSize and Write reject it.
/// </summary>
public record InstantClaimStatus: System.IEquatable<InstantClaimStatus>
{
    /// <summary>
    /// Each variant overrides this with its own type, and Equals compares it. Instances of
    /// different variants are therefore never equal, even when neither carries fields.
    /// </summary>
    protected virtual System.Type EqualityContract
    {
        get {
            return typeof(InstantClaimStatus);
        }
    }

    /// <summary>
    /// Prints the type name, then whatever PrintMembers adds. The base alone prints
    /// "InstantClaimStatus { }", because PrintMembers returns false and no extra space is appended.
    /// </summary>
    public override string ToString()
    {
        StringBuilder s = new StringBuilder();
        s.Append("InstantClaimStatus");
        s.Append(" { ");
        if (PrintMembers(s)) {
            s.Append(' ');
        }
        s.Append('}');
        return s.ToString();
    }

    /// <summary>
    /// Returns false because the base has no fields. Overrides use that result to decide whether a
    /// separating comma must precede their own members.
    /// </summary>
    protected virtual bool PrintMembers(StringBuilder builder)
    {
        
        return false;
    }

    /// <summary>
    /// Hashes only the runtime type, so all fieldless instances of one type share a hash, which
    /// keeps it consistent with Equals.
    /// </summary>
    public override int GetHashCode() {
        return EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract);
    }

    /// <summary>
    /// Identical references short-circuit to true. Otherwise a null other gives false and the
    /// runtime types must match. Variant Equals methods call this first, which keeps them from
    /// reading fields of a null argument.
    /// </summary>
    public virtual bool Equals(InstantClaimStatus other)
    {
        return (object)this == (object)other || ((object) other != null && EqualityContract == other.EqualityContract);
    }


    /// <summary>
    /// Copy constructor used by with-expressions; the base has no state to copy.
    /// </summary>
    protected InstantClaimStatus(InstantClaimStatus original)
    {
        
    }


    public InstantClaimStatus()
    {
        
    }

    
    /// <summary>
    /// Declined carries an optional fee limit, where null is a legal value, and a confirmation
    /// count.
    /// </summary>
    public record Declined(
        ulong? maxFeeSats, 
        uint confirmations
        ): InstantClaimStatus, System.IEquatable<Declined>
    {
        
        protected override System.Type EqualityContract {
            get {
                return typeof(Declined);
            }
        }

        /// <summary>
        /// Example: Declined(null, 3) prints "Declined { maxFeeSats = , confirmations = 3 }".
        /// </summary>
        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.Append("Declined");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }
            builder.Append("maxFeeSats = ");
            // Boxing a null ulong? yields null, which StringBuilder appends as nothing, hence the
            // empty slot after "maxFeeSats = ".
            builder.Append((object) maxFeeSats);
            builder.Append(", confirmations = ");
            builder.Append(confirmations);
            
            return true;
        }

        /// <summary>
        /// Folds the base type hash with each field hash, multiplying by a fixed constant between
        /// steps so field order changes the result. Equal Declined values feed identical inputs and
        /// so hash alike.
        /// </summary>
        public override int GetHashCode() {
            return (((base.GetHashCode() * -1521134295) + EqualityComparer<ulong?>.Default.GetHashCode(maxFeeSats)) * -1521134295) + EqualityComparer<uint>.Default.GetHashCode(confirmations);
        }

        public virtual bool Equals(Declined other)
        {
            // base.Equals runs first and rejects null or a different runtime type before other's
            // fields are read. Fields are then compared with their default comparers, so two null
            // maxFeeSats count as equal.
            return (object)this == (object)other || (base.Equals(other) && EqualityComparer<ulong?>.Default.Equals(maxFeeSats, other.maxFeeSats) && EqualityComparer<uint>.Default.Equals(confirmations, other.confirmations));
        }

        /// <summary>
        /// Copy constructor for with-expressions; copies both fields after the base constructor
        /// runs.
        /// </summary>
        protected Declined(Declined original): base(original)
        {
            maxFeeSats = original.maxFeeSats;
            confirmations = original.confirmations;
        }
    }
    
    /// <summary>
    /// Submitted identifies a claim by its string id. The id may be null at this level, and the
    /// default string comparer treats two nulls as equal.
    /// </summary>
    public record Submitted(
        string claimId
        ): InstantClaimStatus, System.IEquatable<Submitted>
    {
        
        protected override System.Type EqualityContract {
            get {
                return typeof(Submitted);
            }
        }

        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.Append("Submitted");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }
            builder.Append("claimId = ");
            builder.Append((object) claimId);
            
            return true;
        }

        public override int GetHashCode() {
            return (base.GetHashCode() * -1521134295) + EqualityComparer<string>.Default.GetHashCode(claimId);
        }

        public virtual bool Equals(Submitted other)
        {
            return (object)this == (object)other || (base.Equals(other) && EqualityComparer<string>.Default.Equals(claimId, other.claimId));
        }

        protected Submitted(Submitted original): base(original)
        {
            claimId = original.claimId;
        }
    }
    
    /// <summary>
    /// Claimed has no fields, so every Claimed instance equals every other, hashes alike, and
    /// prints as "Claimed { }".
    /// </summary>
    public record Claimed: InstantClaimStatus, System.IEquatable<Claimed>
    {
        
        protected override System.Type EqualityContract {
            get {
                return typeof(Claimed);
            }
        }

        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.Append("Claimed");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public virtual bool Equals(Claimed other)
        {
            return (object)this == (object)other || (base.Equals(other));
        }

        protected Claimed(Claimed original): base(original)
        {
        }


        public Claimed(): base()
        {
        }
    }

}



/// <summary>
/// Maps InstantClaimStatus to and from the buffer format: tag 1 is Declined, 2 is Submitted, 3 is
/// Claimed. These numbers must stay identical across Read, AllocationSize and Write.
/// </summary>
class FfiConverterTypeInstantClaimStatus: FfiConverterRustBuffer<InstantClaimStatus> {
    /// <summary>
    /// Single shared instance; the converter keeps no state of its own.
    /// </summary>
    public static FfiConverterRustBuffer<InstantClaimStatus> INSTANCE = new FfiConverterTypeInstantClaimStatus();

    public override InstantClaimStatus Read(BigEndianStream stream) {
        // The tag is read before any field, so the stream must be positioned at the start of an
        // encoded value.
        int value = stream.ReadInt();
        switch (value) {
            // Fields are read as optional u64 then u32, the order Write emits them. Swapping them
            // would misread every following byte.
            case 1: return new InstantClaimStatus.Declined(
                FfiConverterOptionalUInt64.INSTANCE.Read(stream),
                FfiConverterUInt32.INSTANCE.Read(stream)
                );
            case 2: return new InstantClaimStatus.Submitted(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 3: return new InstantClaimStatus.Claimed(
                );
            // Any tag other than 1 to 3, such as 0 or 4, means the bytes do not encode this type.
            // It raises InternalException rather than returning some default variant.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeInstantClaimStatus.Read()", value));
        }
    }

    public override int AllocationSize(InstantClaimStatus value) {
        switch(value) {
            case InstantClaimStatus.Declined variant_value:
                // Example: Claimed costs just the 4 tag bytes, while Declined costs 4 plus
                // whatever the optional-u64 and u32 converters report for its two fields.
                return 4
                    + FfiConverterOptionalUInt64.INSTANCE.AllocationSize(variant_value.maxFeeSats)
                    + FfiConverterUInt32.INSTANCE.AllocationSize(variant_value.confirmations);
            case InstantClaimStatus.Submitted variant_value:
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.claimId);
            case InstantClaimStatus.Claimed variant_value:
                return 4;
            // Reached for null, since type patterns never match null, and for a bare
            // InstantClaimStatus that is none of the variants.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeInstantClaimStatus.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Writes the tag, then each field through the same converter Read uses, mirroring Read case by
    /// case.
    /// </summary>
    public override void Write(InstantClaimStatus value, BigEndianStream stream) {
        switch(value) {
            case InstantClaimStatus.Declined variant_value:
                stream.WriteInt(1);
                FfiConverterOptionalUInt64.INSTANCE.Write(variant_value.maxFeeSats, stream);
                FfiConverterUInt32.INSTANCE.Write(variant_value.confirmations, stream);
                break;
            case InstantClaimStatus.Submitted variant_value:
                stream.WriteInt(2);
                FfiConverterString.INSTANCE.Write(variant_value.claimId, stream);
                break;
            case InstantClaimStatus.Claimed variant_value:
                stream.WriteInt(3);
                break;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeInstantClaimStatus.Write()", value));
        }
    }
}




/// <summary>
/// Same shape as InstantClaimStatus: a base record whose two nested variants are Ok and
/// ErrorStatus.
/// </summary>
public record LnurlCallbackStatus: System.IEquatable<LnurlCallbackStatus>
{
    protected virtual System.Type EqualityContract
    {
        get {
            return typeof(LnurlCallbackStatus);
        }
    }

    public override string ToString()
    {
        StringBuilder s = new StringBuilder();
        s.Append("LnurlCallbackStatus");
        s.Append(" { ");
        if (PrintMembers(s)) {
            s.Append(' ');
        }
        s.Append('}');
        return s.ToString();
    }

    protected virtual bool PrintMembers(StringBuilder builder)
    {
        
        return false;
    }

    public override int GetHashCode() {
        return EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract);
    }

    /// <summary>
    /// Requires the same runtime type, so an Ok never equals an ErrorStatus.
    /// </summary>
    public virtual bool Equals(LnurlCallbackStatus other)
    {
        return (object)this == (object)other || ((object) other != null && EqualityContract == other.EqualityContract);
    }


    protected LnurlCallbackStatus(LnurlCallbackStatus original)
    {
        
    }


    public LnurlCallbackStatus()
    {
        
    }

    
    /// <summary>
    /// Ok has no fields; all Ok instances are equal, hash alike and print as "Ok { }".
    /// </summary>
    public record Ok: LnurlCallbackStatus, System.IEquatable<Ok>
    {
        
        protected override System.Type EqualityContract {
            get {
                return typeof(Ok);
            }
        }

        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.Append("Ok");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public virtual bool Equals(Ok other)
        {
            return (object)this == (object)other || (base.Equals(other));
        }

        protected Ok(Ok original): base(original)
        {
        }


        public Ok(): base()
        {
        }
    }
    
    /// <summary>
    /// ErrorStatus wraps one LnurlErrorDetails. Its equality and hashing defer to that type's
    /// default comparer.
    /// </summary>
    public record ErrorStatus(
        LnurlErrorDetails errorDetails
        ): LnurlCallbackStatus, System.IEquatable<ErrorStatus>
    {
        
        protected override System.Type EqualityContract {
            get {
                return typeof(ErrorStatus);
            }
        }

        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.Append("ErrorStatus");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }
            builder.Append("errorDetails = ");
            builder.Append((object) errorDetails);
            
            return true;
        }

        public override int GetHashCode() {
            return (base.GetHashCode() * -1521134295) + EqualityComparer<LnurlErrorDetails>.Default.GetHashCode(errorDetails);
        }

        public virtual bool Equals(ErrorStatus other)
        {
            // A null or mismatched other is rejected by base.Equals before errorDetails is
            // touched.
            return (object)this == (object)other || (base.Equals(other) && EqualityComparer<LnurlErrorDetails>.Default.Equals(errorDetails, other.errorDetails));
        }

        protected ErrorStatus(ErrorStatus original): base(original)
        {
            errorDetails = original.errorDetails;
        }
    }

}



/// <summary>
/// Tags here are numbered independently of InstantClaimStatus: 1 is Ok and 2 is ErrorStatus.
/// </summary>
class FfiConverterTypeLnurlCallbackStatus: FfiConverterRustBuffer<LnurlCallbackStatus> {
    public static FfiConverterRustBuffer<LnurlCallbackStatus> INSTANCE = new FfiConverterTypeLnurlCallbackStatus();

    public override LnurlCallbackStatus Read(BigEndianStream stream) {
        int value = stream.ReadInt();
        switch (value) {
            case 1: return new LnurlCallbackStatus.Ok(
                );
            // The error details are decoded by their own converter, which consumes the bytes
            // directly after the tag.
            case 2: return new LnurlCallbackStatus.ErrorStatus(
                FfiConverterTypeLnurlErrorDetails.INSTANCE.Read(stream)
                );
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeLnurlCallbackStatus.Read()", value));
        }
    }

    public override int AllocationSize(LnurlCallbackStatus value) {
        switch(value) {
            case LnurlCallbackStatus.Ok variant_value:
                // Ok needs only the 4 tag bytes.
                return 4;
            case LnurlCallbackStatus.ErrorStatus variant_value:
                return 4
                    + FfiConverterTypeLnurlErrorDetails.INSTANCE.AllocationSize(variant_value.errorDetails);
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeLnurlCallbackStatus.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Mirrors Read: the tag first, then, for ErrorStatus, the details through the same converter
    /// Read uses.
    /// </summary>
    public override void Write(LnurlCallbackStatus value, BigEndianStream stream) {
        switch(value) {
            case LnurlCallbackStatus.Ok variant_value:
                stream.WriteInt(1);
                break;
            case LnurlCallbackStatus.ErrorStatus variant_value:
                stream.WriteInt(2);
                FfiConverterTypeLnurlErrorDetails.INSTANCE.Write(variant_value.errorDetails, stream);
                break;
            // Null or a bare LnurlCallbackStatus lands here and throws before anything is written
            // to the stream.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeLnurlCallbackStatus.Write()", value));
        }
    }
}


} // Bralatra.Sdk.Spark
#pragma warning restore 219, 1591
