/*
 * Converts confirmation statuses, source chains, instant-claim decline reasons and source assets,
 * and arrays of assets and chains, to and from a BigEndianStream. Plain enums go out as a 4-byte
 * int equal to the member's position plus one. The record hierarchies go out as a 1-based int tag
 * followed by each field in declaration order, using the shared UInt32, UInt64 and String
 * converters. Each converter is reached through its static INSTANCE, and for the same value its
 * AllocationSize must equal the bytes its Write emits. Read must consume fields in exactly the
 * order Write produced them, because the stream carries no field names or markers.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;
using System.Reflection;
using System.Net.Http;
using System.Text;

namespace Bralatra.Sdk.Spark;

/// <summary>
/// Maps ConfirmationStatus to a single int tag. Read subtracts one, so tag 1 gives Confirmed (0)
/// and tag 3 gives Unverified (2). A tag of 0 or 4 gives -1 or 3, which Enum.IsDefined rejects, so
/// Read throws InternalException.
/// </summary>
class FfiConverterTypeConfirmationStatus: FfiConverterRustBuffer<ConfirmationStatus>
{
    public static FfiConverterTypeConfirmationStatus INSTANCE = new FfiConverterTypeConfirmationStatus();

    public override ConfirmationStatus Read(BigEndianStream stream)
    {
        var value = stream.ReadInt() - 1;
        if (Enum.IsDefined(typeof(ConfirmationStatus), value)) {
            return (ConfirmationStatus)value;
        } else {
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeConfirmationStatus.Read()", value));
        }
    }

    public override int AllocationSize(ConfirmationStatus value)
    {
        // Fixed size, because the tag is the whole encoding and there is no payload.
        return 4;
    }

    public override void Write(ConfirmationStatus value, BigEndianStream stream)
    {
        // Confirmed is written as 1 and Unverified as 3, which mirrors the minus one in Read.
        stream.WriteInt((int)value + 1);
    }
}



/// <summary>
/// The wire value of each member is its position plus one, so reordering or inserting members
/// changes what both sides exchange.
/// </summary>
public enum ConfirmationStatus
{
    
    Confirmed,
    Unconfirmed,
    Unverified
}



/// <summary>
/// Member order matters here in the same way: Spark travels as 1, Lightning as 2 and Bitcoin as 3.
/// </summary>
public enum SourceChain
{
    
    Spark,
    Lightning,
    Bitcoin
}

class FfiConverterTypeSourceChain: FfiConverterRustBuffer<SourceChain>
{
    public static FfiConverterTypeSourceChain INSTANCE = new FfiConverterTypeSourceChain();

    public override SourceChain Read(BigEndianStream stream)
    {
        // Tags outside 1 to 3 make the shifted value undefined, and Read throws InternalException
        // instead of casting.
        var value = stream.ReadInt() - 1;
        if (Enum.IsDefined(typeof(SourceChain), value)) {
            return (SourceChain)value;
        } else {
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeSourceChain.Read()", value));
        }
    }

    public override int AllocationSize(SourceChain value)
    {
        return 4;
    }

    public override void Write(SourceChain value, BigEndianStream stream)
    {
        stream.WriteInt((int)value + 1);
    }
}



/// <summary>
/// Encodes the decline-reason variants as tag 1 NoPlan, 2 FeeExceeded and 3 SubmissionFailed. Only
/// FeeExceeded carries a payload after its tag.
/// </summary>
class FfiConverterTypeInstantClaimDeclineReason : FfiConverterRustBuffer<InstantClaimDeclineReason>
{
    public static FfiConverterRustBuffer<InstantClaimDeclineReason> INSTANCE = new FfiConverterTypeInstantClaimDeclineReason();

    public override InstantClaimDeclineReason Read(BigEndianStream stream)
    {
        var value = stream.ReadInt();
        switch (value) {
            case 1: return new InstantClaimDeclineReason.NoPlan();
            // C# evaluates arguments left to right, so the fields are read as maxBps, then
            // quotedBps, then quotedSats, the same order Write uses.
            case 2: return new InstantClaimDeclineReason.FeeExceeded(
                FfiConverterUInt32.INSTANCE.Read(stream),
                FfiConverterUInt32.INSTANCE.Read(stream),
                FfiConverterUInt64.INSTANCE.Read(stream)
                );
            case 3: return new InstantClaimDeclineReason.SubmissionFailed();
            // Any other tag, including 0, throws rather than returning a default variant.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeInstantClaimDeclineReason.Read()", value));
        }
    }

    public override int AllocationSize(InstantClaimDeclineReason value)
    {
        switch (value) {
            case InstantClaimDeclineReason.NoPlan:
                return 4;
            // Size is the 4-byte tag plus whatever the UInt32 and UInt64 converters report for the
            // three fields. The positional pattern relies on FeeExceeded.Deconstruct.
            case InstantClaimDeclineReason.FeeExceeded(var maxBps,var quotedBps,var quotedSats):
                return 4
                + FfiConverterUInt32.INSTANCE.AllocationSize(maxBps)
                + FfiConverterUInt32.INSTANCE.AllocationSize(quotedBps)
                + FfiConverterUInt64.INSTANCE.AllocationSize(quotedSats);
            case InstantClaimDeclineReason.SubmissionFailed:
                return 4;
            // Reached only for null or a subclass that is not one of the three variants, because
            // none of the type patterns above match those.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeInstantClaimDeclineReason.AllocationSize()", value)); 
        }
    }

    public override void Write(InstantClaimDeclineReason value, BigEndianStream stream)
    {
        switch (value) {
            case InstantClaimDeclineReason.NoPlan:
                stream.WriteInt(1);
                break; 
            // The write order of the fields must stay identical to the argument order in Read.
            case InstantClaimDeclineReason.FeeExceeded(var maxBps,var quotedBps,var quotedSats):
                stream.WriteInt(2);
                FfiConverterUInt32.INSTANCE.Write(maxBps, stream);
                FfiConverterUInt32.INSTANCE.Write(quotedBps, stream);
                FfiConverterUInt64.INSTANCE.Write(quotedSats, stream);
                break; 
            case InstantClaimDeclineReason.SubmissionFailed:
                stream.WriteInt(3);
                break; 
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeInstantClaimDeclineReason.Write()", value)); 
        }
    }
}



/// <summary>
/// Encodes SourceAsset as tag 1 for Bitcoin with no payload, or tag 2 for Token followed by its
/// identifier string.
/// </summary>
class FfiConverterTypeSourceAsset : FfiConverterRustBuffer<SourceAsset>
{
    public static FfiConverterRustBuffer<SourceAsset> INSTANCE = new FfiConverterTypeSourceAsset();

    public override SourceAsset Read(BigEndianStream stream)
    {
        var value = stream.ReadInt();
        switch (value) {
            case 1: return new SourceAsset.Bitcoin();
            case 2: return new SourceAsset.Token(
                FfiConverterString.INSTANCE.Read(stream)
                );
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeSourceAsset.Read()", value));
        }
    }

    public override int AllocationSize(SourceAsset value)
    {
        switch (value) {
            case SourceAsset.Bitcoin:
                return 4;
            // For example, a Token takes 4 bytes for the tag plus whatever the String converter
            // reports for its identifier.
            case SourceAsset.Token(var tokenIdentifier):
                return 4
                + FfiConverterString.INSTANCE.AllocationSize(tokenIdentifier);
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeSourceAsset.AllocationSize()", value)); 
        }
    }

    public override void Write(SourceAsset value, BigEndianStream stream)
    {
        switch (value) {
            case SourceAsset.Bitcoin:
                stream.WriteInt(1);
                break; 
            case SourceAsset.Token(var tokenIdentifier):
                stream.WriteInt(2);
                FfiConverterString.INSTANCE.Write(tokenIdentifier, stream);
                break; 
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeSourceAsset.Write()", value)); 
        }
    }
}






/// <summary>
/// A sequence is written as a 4-byte element count followed by each element in its own tagged form,
/// in array order.
/// </summary>
class FfiConverterSequenceTypeSourceAsset: FfiConverterRustBuffer<SourceAsset[]>
{
    public static FfiConverterSequenceTypeSourceAsset INSTANCE = new FfiConverterSequenceTypeSourceAsset();

    public override SourceAsset[] Read(BigEndianStream stream)
    {
        // The count comes straight from the stream. A negative count makes the array allocation
        // throw, and a count larger than the remaining data fails inside the element reads.
        var len = stream.ReadInt();
        if (len == 0) {
            // An empty sequence returns an empty array without reading any further bytes.
            return [];
        }
        var array = new SourceAsset[len];

        Func<BigEndianStream, SourceAsset> fn = FfiConverterTypeSourceAsset.INSTANCE.Read;
        for (int i=0; i < len; i++) {
            array[i] = fn(stream);
        }
        return array;
    }

    public override int AllocationSize(SourceAsset[] value)
    {
        int sizeForLength = 4;
        // A null array is sized as the 4-byte count alone, matching Write, which writes a count of
        // 0. A null therefore comes back from Read as an empty array, not as null.
        if (value == null) {
            return sizeForLength;
        }

        Func<SourceAsset, int> fn = FfiConverterTypeSourceAsset.INSTANCE.AllocationSize;
        // For example, [Bitcoin, Token(id)] sums to 4 for the count, plus 4 for Bitcoin, plus 4
        // and the string's size for the Token.
        var sizeForItems = value.Sum(item => fn(item));
        return sizeForLength + sizeForItems;
    }

    public override void Write(SourceAsset[] value, BigEndianStream stream)
    {
        if (value == null) {
            stream.WriteInt(0);
            return;
        } 

        // The count is written before any element so that Read can allocate the array up front.
        stream.WriteInt(value.Length);
        Action<SourceAsset, BigEndianStream> fn = FfiConverterTypeSourceAsset.INSTANCE.Write;
        value.ForEach(item => fn(item, stream));
    }
}





/// <summary>
/// Uses the same count-then-elements layout as the asset sequence. Each chain takes exactly 4
/// bytes, so n chains need 4 + 4n bytes, and three chains take 16.
/// </summary>
class FfiConverterSequenceTypeSourceChain: FfiConverterRustBuffer<SourceChain[]>
{
    public static FfiConverterSequenceTypeSourceChain INSTANCE = new FfiConverterSequenceTypeSourceChain();

    public override SourceChain[] Read(BigEndianStream stream)
    {
        var len = stream.ReadInt();
        if (len == 0) {
            // An empty sequence returns an empty array without reading any further bytes.
            return [];
        }
        var array = new SourceChain[len];

        Func<BigEndianStream, SourceChain> fn = FfiConverterTypeSourceChain.INSTANCE.Read;
        for (int i=0; i < len; i++) {
            array[i] = fn(stream);
        }
        return array;
    }

    public override int AllocationSize(SourceChain[] value)
    {
        int sizeForLength = 4;
        // A null array is sized as the count alone, matching the 0 that Write emits, and it reads
        // back as an empty array.
        if (value == null) {
            return sizeForLength;
        }

        Func<SourceChain, int> fn = FfiConverterTypeSourceChain.INSTANCE.AllocationSize;
        var sizeForItems = value.Sum(item => fn(item));
        return sizeForLength + sizeForItems;
    }

    public override void Write(SourceChain[] value, BigEndianStream stream)
    {
        if (value == null) {
            stream.WriteInt(0);
            return;
        } 

        stream.WriteInt(value.Length);
        Action<SourceChain, BigEndianStream> fn = FfiConverterTypeSourceChain.INSTANCE.Write;
        value.ForEach(item => fn(item, stream));
    }
}



/// <summary>
/// A closed set of three nested variants that the converter tells apart by type pattern. Adding a
/// variant needs matching cases in Read, AllocationSize and Write, or those methods throw
/// InternalException for it.
/// </summary>
public record InstantClaimDeclineReason
{
    
    /// <summary>
    /// Has no fields, so any two NoPlan instances compare equal through base record equality, which
    /// also checks the runtime type.
    /// </summary>
    public record NoPlan : InstantClaimDeclineReason
    {
        public NoPlan() {
        }

        /// <summary>
        /// The base record prints no members, so this returns "NoPlan { }".
        /// </summary>
        public override string ToString() 
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("NoPlan");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder) 
        {
            return base.PrintMembers(builder);
        }
        public override int GetHashCode() 
        {
            return base.GetHashCode();
        }

        public virtual bool Equals(NoPlan? other) 
        {
            return (object)this == other || (base.Equals(other));
        }

        protected NoPlan(NoPlan original) : base(original)
        {
        }
    }
    /// <summary>
    /// The fields are readonly, but the init accessors let a with-expression set them. The copy
    /// constructor below carries the other values across.
    /// </summary>
    public record FeeExceeded : InstantClaimDeclineReason, IEquatable<FeeExceeded>
    {
        readonly uint _maxBps;
        readonly uint _quotedBps;
        readonly ulong _quotedSats;

        public FeeExceeded(uint maxBps, uint quotedBps, ulong quotedSats) {
            this._maxBps = maxBps;
            this._quotedBps = quotedBps;
            this._quotedSats = quotedSats;
        }

        public uint maxBps {
            get => _maxBps;
            init => _maxBps = value;
        }
        public uint quotedBps {
            get => _quotedBps;
            init => _quotedBps = value;
        }
        public ulong quotedSats {
            get => _quotedSats;
            init => _quotedSats = value;
        }
        public override string ToString() 
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("FeeExceeded");
            sb.Append(" { ");
            // For example, new FeeExceeded(50, 80, 1200) prints as "FeeExceeded { maxBps = 50,
            // quotedBps = 80, quotedSats = 1200 }".
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder) 
        {
            // Adds a separator only if the base record printed something, so no leading comma
            // appears.
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }

            builder.Append("maxBps = ");
            builder.Append(maxBps.ToString());

            builder.Append(", quotedBps = ");
            builder.Append(quotedBps.ToString());

            builder.Append(", quotedSats = ");
            builder.Append(quotedSats.ToString());
            return true;
        }
        public override int GetHashCode() 
        {
            // Folds the base hash and then each field into the hash, in the same field order that
            // Equals compares. Equal instances therefore hash the same.
            return ((((base.GetHashCode()*-1521134295) + EqualityComparer<uint>.Default.GetHashCode(_maxBps))*-1521134295) + EqualityComparer<uint>.Default.GetHashCode(_quotedBps))*-1521134295 + EqualityComparer<ulong>.Default.GetHashCode(_quotedSats);
        }

        public virtual bool Equals(FeeExceeded? other) 
        {
            // Two instances are equal only if base equality holds, which includes the same runtime
            // type, and all three fields match.
            return (object)this == other || (base.Equals(other) && EqualityComparer<uint>.Default.Equals(_maxBps, other._maxBps) && EqualityComparer<uint>.Default.Equals(_quotedBps, other._quotedBps) && EqualityComparer<ulong>.Default.Equals(_quotedSats, other._quotedSats));
        }

        /// <summary>
        /// Used by with-expressions. It copies all three backing fields so that only the properties
        /// named in the with-expression change.
        /// </summary>
        protected FeeExceeded(FeeExceeded original) : base(original)
        {
            _maxBps = original._maxBps;
            _quotedBps = original._quotedBps;
            _quotedSats = original._quotedSats;
        }
        /// <summary>
        /// Lets the converter and callers use positional patterns such as FeeExceeded(var maxBps,
        /// var quotedBps, var quotedSats).
        /// </summary>
        public void Deconstruct(out uint maxBps, out uint quotedBps, out ulong quotedSats)
        {
            maxBps = this.maxBps;
            quotedBps = this.quotedBps;
            quotedSats = this.quotedSats;
        }
    }
    /// <summary>
    /// Has no fields, so all SubmissionFailed instances compare equal to each other. Its ToString
    /// returns "SubmissionFailed { }".
    /// </summary>
    public record SubmissionFailed : InstantClaimDeclineReason, IEquatable<SubmissionFailed>
    {
        public SubmissionFailed() {
        }

        public override string ToString() 
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SubmissionFailed");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder) 
        {
            return base.PrintMembers(builder);
        }
        public override int GetHashCode() 
        {
            return base.GetHashCode();
        }

        public virtual bool Equals(SubmissionFailed? other) 
        {
            return (object)this == other || (base.Equals(other));
        }

        protected SubmissionFailed(SubmissionFailed original) : base(original)
        {
        }
    }
}

/// <summary>
/// Tells the two asset kinds apart by nested type. FfiConverterTypeSourceAsset matches exactly
/// these two, so a new variant needs matching cases there.
/// </summary>
public record SourceAsset
{
    
    /// <summary>
    /// Has no fields, so every Bitcoin instance is equal to every other one and prints as "Bitcoin
    /// { }".
    /// </summary>
    public record Bitcoin : SourceAsset
    {
        public Bitcoin() {
        }

        public override string ToString() 
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Bitcoin");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder) 
        {
            return base.PrintMembers(builder);
        }
        public override int GetHashCode() 
        {
            return base.GetHashCode();
        }

        public virtual bool Equals(Bitcoin? other) 
        {
            return (object)this == other || (base.Equals(other));
        }

        protected Bitcoin(Bitcoin original) : base(original)
        {
        }
    }
    /// <summary>
    /// Keeps the identifier exactly as given, with no validation or normalisation here.
    /// </summary>
    public record Token : SourceAsset, IEquatable<Token>
    {
        readonly string _tokenIdentifier;

        public Token(string tokenIdentifier) {
            this._tokenIdentifier = tokenIdentifier;
        }

        public string tokenIdentifier {
            get => _tokenIdentifier;
            init => _tokenIdentifier = value;
        }
        public override string ToString() 
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Token");
            sb.Append(" { ");
            if (PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder) 
        {
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }

            builder.Append("tokenIdentifier = ");
            // StringBuilder.Append of a null string appends nothing, so a null identifier prints
            // as "tokenIdentifier = ".
            builder.Append(tokenIdentifier);
            return true;
        }
        public override int GetHashCode() 
        {
            // Hashing and equality use the default string comparer, which is ordinal and
            // case-sensitive. Identifiers that differ only in case are therefore different tokens.
            return base.GetHashCode()*-1521134295 + EqualityComparer<string>.Default.GetHashCode(_tokenIdentifier);
        }

        public virtual bool Equals(Token? other) 
        {
            return (object)this == other || (base.Equals(other) && EqualityComparer<string>.Default.Equals(_tokenIdentifier, other._tokenIdentifier));
        }

        /// <summary>
        /// Used by with-expressions. It copies the identifier so that a copy keeps it unless the
        /// expression replaces it.
        /// </summary>
        protected Token(Token original) : base(original)
        {
            _tokenIdentifier = original._tokenIdentifier;
        }
        /// <summary>
        /// Lets the converter match a Token with the pattern SourceAsset.Token(var
        /// tokenIdentifier).
        /// </summary>
        public void Deconstruct(out string tokenIdentifier)
        {
            tokenIdentifier = this.tokenIdentifier;
        }
    }
}
