/*
 * Defines two families of records, CooperativeRecoveryError and CpfpFundingKind, plus converters
 * that move them and a CpfpFundingStrategy enum value across a big-endian byte stream. In each
 * family the nested records are the cases of a fieldless base record. Equality, hashing and
 * printing are spelled out so that two values match only when their case types and fields match.
 * The converters write a 32-bit tag first, then the case's fields in declaration order, and Read
 * consumes them in that same order, so Write, Read and AllocationSize must change together. Tags
 * are 1-based on the wire: 1 to 3 for the record cases, and the enum's integer plus one for the
 * strategy.
 */
namespace Bralatra.Sdk.Spark {
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Numerics;



/// <summary>
/// Base of the recovery error cases with no fields of its own; its Equals and GetHashCode look only
/// at EqualityContract, so a bare base instance equals only another bare base instance and never a
/// case record.
/// </summary>
public record CooperativeRecoveryError: System.IEquatable<CooperativeRecoveryError> {


    /// <summary>
    /// Because the base PrintMembers returns false, a bare instance prints as
    /// "CooperativeRecoveryError { }" with no extra space before the brace.
    /// </summary>
    public override string ToString() {
        var builder = new System.Text.StringBuilder();
        builder.Append("CooperativeRecoveryError");
        builder.Append(" { ");
        if (PrintMembers(builder)) {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    /// <summary>
    /// Returning false tells overriding PrintMembers that nothing was written yet, so they skip the
    /// leading ", " separator.
    /// </summary>
    protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
        return false;
    }

    /// <summary>
    /// Hashes only the runtime case type, which each case then uses as the seed for folding in its
    /// own fields.
    /// </summary>
    public override int GetHashCode()
        => EqualityComparer<Type>.Default.GetHashCode(EqualityContract);

    /// <summary>
    /// Comparing EqualityContract rather than the static type keeps equality symmetric when a base
    /// value is compared with a case value.
    /// </summary>
    public virtual bool Equals(CooperativeRecoveryError? other) {
        return (other is not null)
        && EqualityContract == other.EqualityContract;
    }

    /// <summary>
    /// Case for a rejected fee bump; on the wire it is tag 1, then requiredFeeSats, then
    /// requiredFeeRateSatPerVbyte, each as an unsigned 64-bit value.
    /// </summary>
    public record ReplacementFeeTooLow(
        ulong requiredFeeSats, 
        ulong requiredFeeRateSatPerVbyte
    ) : CooperativeRecoveryError, System.IEquatable<CooperativeRecoveryError.ReplacementFeeTooLow> {

        /// <summary>
        /// Reports this case's own type, so the base-level Equals and GetHashCode tell this case
        /// apart from the others.
        /// </summary>
        protected override Type EqualityContract {
            get {
                return typeof(ReplacementFeeTooLow);
            }
        }

        /// <summary>
        /// For requiredFeeSats 1000 and requiredFeeRateSatPerVbyte 5 this yields
        /// "ReplacementFeeTooLow { requiredFeeSats = 1000, requiredFeeRateSatPerVbyte = 5 }".
        /// </summary>
        public override string ToString() {
            var builder = new System.Text.StringBuilder();
            builder.Append("ReplacementFeeTooLow");
            builder.Append(" { ");
            if (PrintMembers(builder)) {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Returns true so ToString adds a space before the closing brace; the base call returns
        /// false, so no comma comes before the first field.
        /// </summary>
        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }
            builder.Append("requiredFeeSats = ");
            builder.Append(requiredFeeSats);
            builder.Append(", ");
            builder.Append("requiredFeeRateSatPerVbyte = ");
            builder.Append(requiredFeeRateSatPerVbyte);
            return true;
        }

        /// <summary>
        /// Folds the type hash, then each field in declaration order, by multiplying by -1521134295
        /// and adding, so swapping the two fee values generally gives a different hash.
        /// </summary>
        public override int GetHashCode()
            => (base.GetHashCode() * -1521134295 + EqualityComparer<ulong>.Default.GetHashCode(requiredFeeSats)) * -1521134295 + EqualityComparer<ulong>.Default.GetHashCode(requiredFeeRateSatPerVbyte);

        /// <summary>
        /// Equal only when the other value has exactly this case type and both fees match; the
        /// EqualityContract check stops a further-derived record from comparing equal.
        /// </summary>
        public virtual bool Equals(CooperativeRecoveryError.ReplacementFeeTooLow? other) {
            return (other is not null)
            && EqualityContract == other.EqualityContract
            && EqualityComparer<ulong>.Default.Equals(requiredFeeSats, other.requiredFeeSats)
            && EqualityComparer<ulong>.Default.Equals(requiredFeeRateSatPerVbyte, other.requiredFeeRateSatPerVbyte);
        }

        /// <summary>
        /// Supports positional patterns such as var (fee, rate) = error, in constructor parameter
        /// order.
        /// </summary>
        public void Deconstruct(out ulong requiredFeeSats, out ulong requiredFeeRateSatPerVbyte) {
            requiredFeeSats = this.requiredFeeSats;
            requiredFeeRateSatPerVbyte = this.requiredFeeRateSatPerVbyte;
        }
    }

    /// <summary>
    /// Case carrying only a text message, written as tag 2 followed by the string.
    /// </summary>
    public record OperatorsUnavailable(
        string message
    ) : CooperativeRecoveryError, System.IEquatable<CooperativeRecoveryError.OperatorsUnavailable> {

        protected override Type EqualityContract {
            get {
                return typeof(OperatorsUnavailable);
            }
        }

        public override string ToString() {
            var builder = new System.Text.StringBuilder();
            builder.Append("OperatorsUnavailable");
            builder.Append(" { ");
            if (PrintMembers(builder)) {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// StringBuilder.Append with a null string appends nothing, so a null message prints as
        /// "message = " followed directly by the brace.
        /// </summary>
        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }
            builder.Append("message = ");
            builder.Append(message);
            return true;
        }

        /// <summary>
        /// EqualityComparer&lt;string&gt;.Default accepts a null message, so hashing does not throw
        /// when message is null.
        /// </summary>
        public override int GetHashCode()
            => base.GetHashCode() * -1521134295 + EqualityComparer<string>.Default.GetHashCode(message);

        public virtual bool Equals(CooperativeRecoveryError.OperatorsUnavailable? other) {
            return (other is not null)
            && EqualityContract == other.EqualityContract
            && EqualityComparer<string>.Default.Equals(message, other.message);
        }

        public void Deconstruct(out string message) {
            message = this.message;
        }
    }

    /// <summary>
    /// Fallback case with the same shape as OperatorsUnavailable but its own EqualityContract and
    /// wire tag 3, so the two never compare equal, even with identical text.
    /// </summary>
    public record Generic(
        string message
    ) : CooperativeRecoveryError, System.IEquatable<CooperativeRecoveryError.Generic> {

        protected override Type EqualityContract {
            get {
                return typeof(Generic);
            }
        }

        public override string ToString() {
            var builder = new System.Text.StringBuilder();
            builder.Append("Generic");
            builder.Append(" { ");
            if (PrintMembers(builder)) {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }
            builder.Append("message = ");
            builder.Append(message);
            return true;
        }

        public override int GetHashCode()
            => base.GetHashCode() * -1521134295 + EqualityComparer<string>.Default.GetHashCode(message);

        public virtual bool Equals(CooperativeRecoveryError.Generic? other) {
            return (other is not null)
            && EqualityContract == other.EqualityContract
            && EqualityComparer<string>.Default.Equals(message, other.message);
        }

        public void Deconstruct(out string message) {
            message = this.message;
        }
    }
}

/// <summary>
/// Encodes recovery errors as a 4-byte case tag from WriteInt, then that case's fields through the
/// shared ulong and string converters.
/// </summary>
class FfiConverterTypeCooperativeRecoveryError : FfiConverterRustBuffer<CooperativeRecoveryError> {
    /// <summary>
    /// One shared instance, used wherever this type is nested inside another converter.
    /// </summary>
    public static FfiConverterRustBuffer<CooperativeRecoveryError> INSTANCE = new FfiConverterTypeCooperativeRecoveryError();

    /// <summary>
    /// Reads the tag and rebuilds the matching case; any tag other than 1, 2 or 3 throws
    /// InternalException before further bytes are consumed.
    /// </summary>
    public override CooperativeRecoveryError Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1:
                // C# evaluates arguments left to right, so the first ulong read becomes
                // requiredFeeSats, matching the order Write uses.
                return new CooperativeRecoveryError.ReplacementFeeTooLow(
                    FfiConverterUInt64.INSTANCE.Read(stream),
                    FfiConverterUInt64.INSTANCE.Read(stream)
                );
            case 2:
                return new CooperativeRecoveryError.OperatorsUnavailable(
                    FfiConverterString.INSTANCE.Read(stream)
                );
            case 3:
                return new CooperativeRecoveryError.Generic(
                    FfiConverterString.INSTANCE.Read(stream)
                );
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeCooperativeRecoveryError.Read()", value));
        }
    }

    /// <summary>
    /// Returns the exact byte count Write will produce, 4 for the tag plus each field's own size,
    /// so a buffer can be sized before writing.
    /// </summary>
    public override int AllocationSize(CooperativeRecoveryError value) {
        switch(value) {
            case CooperativeRecoveryError.ReplacementFeeTooLow variant_value:
                return 4
                + FfiConverterUInt64.INSTANCE.AllocationSize(variant_value.requiredFeeSats)
                + FfiConverterUInt64.INSTANCE.AllocationSize(variant_value.requiredFeeRateSatPerVbyte)
                ;
            case CooperativeRecoveryError.OperatorsUnavailable variant_value:
                return 4
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.message)
                ;
            case CooperativeRecoveryError.Generic variant_value:
                return 4
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.message)
                ;
            // Reached for null or a bare CooperativeRecoveryError, since no type pattern matches
            // either; both throw instead of being encoded.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeCooperativeRecoveryError.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Tag numbers written here must stay in step with the case numbers in Read.
    /// </summary>
    public override void Write(CooperativeRecoveryError value, BigEndianStream stream) {
        switch (value) {
            case CooperativeRecoveryError.ReplacementFeeTooLow variant_value:
                stream.WriteInt(1);
                FfiConverterUInt64.INSTANCE.Write(variant_value.requiredFeeSats, stream);
                FfiConverterUInt64.INSTANCE.Write(variant_value.requiredFeeRateSatPerVbyte, stream);
                break;
            case CooperativeRecoveryError.OperatorsUnavailable variant_value:
                stream.WriteInt(2);
                FfiConverterString.INSTANCE.Write(variant_value.message, stream);
                break;
            case CooperativeRecoveryError.Generic variant_value:
                stream.WriteInt(3);
                FfiConverterString.INSTANCE.Write(variant_value.message, stream);
                break;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeCooperativeRecoveryError.Write()", value));
        }
    }


}



/// <summary>
/// Base of the funding kind cases; like the error base, it has no fields, and its equality and
/// hashing depend only on the case type.
/// </summary>
public record CpfpFundingKind: System.IEquatable<CpfpFundingKind> {


    public override string ToString() {
        var builder = new System.Text.StringBuilder();
        builder.Append("CpfpFundingKind");
        builder.Append(" { ");
        if (PrintMembers(builder)) {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
        return false;
    }

    public override int GetHashCode()
        => EqualityComparer<Type>.Default.GetHashCode(EqualityContract);

    public virtual bool Equals(CpfpFundingKind? other) {
        return (other is not null)
        && EqualityContract == other.EqualityContract;
    }

    /// <summary>
    /// Fieldless case: every P2wpkh instance equals every other and hashes the same, since only
    /// EqualityContract is compared; it prints as "P2wpkh { }".
    /// </summary>
    public record P2wpkh : CpfpFundingKind, System.IEquatable<CpfpFundingKind.P2wpkh> {

        protected override Type EqualityContract {
            get {
                return typeof(P2wpkh);
            }
        }

        public override string ToString() {
            var builder = new System.Text.StringBuilder();
            builder.Append("P2wpkh");
            builder.Append(" { ");
            if (PrintMembers(builder)) {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Passes through the base result, false, so ToString adds no space inside the braces.
        /// </summary>
        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
            => EqualityComparer<Type>.Default.GetHashCode(EqualityContract);

        public virtual bool Equals(CpfpFundingKind.P2wpkh? other) {
            return (other is not null)
            && EqualityContract == other.EqualityContract;
        }
    }

    /// <summary>
    /// Fieldless case like P2wpkh, told apart from it only by type and by wire tag 2.
    /// </summary>
    public record P2tr : CpfpFundingKind, System.IEquatable<CpfpFundingKind.P2tr> {

        protected override Type EqualityContract {
            get {
                return typeof(P2tr);
            }
        }

        public override string ToString() {
            var builder = new System.Text.StringBuilder();
            builder.Append("P2tr");
            builder.Append(" { ");
            if (PrintMembers(builder)) {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
            => EqualityComparer<Type>.Default.GetHashCode(EqualityContract);

        public virtual bool Equals(CpfpFundingKind.P2tr? other) {
            return (other is not null)
            && EqualityContract == other.EqualityContract;
        }
    }

    /// <summary>
    /// Case that supplies its own output script as a hex string and the signed input's weight;
    /// written as tag 3, then the string, then the ulong.
    /// </summary>
    public record Custom(
        string scriptPubkeyHex, 
        ulong signedInputWeight
    ) : CpfpFundingKind, System.IEquatable<CpfpFundingKind.Custom> {

        protected override Type EqualityContract {
            get {
                return typeof(Custom);
            }
        }

        public override string ToString() {
            var builder = new System.Text.StringBuilder();
            builder.Append("Custom");
            builder.Append(" { ");
            if (PrintMembers(builder)) {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }
            builder.Append("scriptPubkeyHex = ");
            builder.Append(scriptPubkeyHex);
            builder.Append(", ");
            builder.Append("signedInputWeight = ");
            builder.Append(signedInputWeight);
            return true;
        }

        /// <summary>
        /// Same multiply-then-add folding as the other cases, seeded with the type hash;
        /// scriptPubkeyHex is compared by ordinal string equality.
        /// </summary>
        public override int GetHashCode()
            => (base.GetHashCode() * -1521134295 + EqualityComparer<string>.Default.GetHashCode(scriptPubkeyHex)) * -1521134295 + EqualityComparer<ulong>.Default.GetHashCode(signedInputWeight);

        public virtual bool Equals(CpfpFundingKind.Custom? other) {
            return (other is not null)
            && EqualityContract == other.EqualityContract
            && EqualityComparer<string>.Default.Equals(scriptPubkeyHex, other.scriptPubkeyHex)
            && EqualityComparer<ulong>.Default.Equals(signedInputWeight, other.signedInputWeight);
        }

        public void Deconstruct(out string scriptPubkeyHex, out ulong signedInputWeight) {
            scriptPubkeyHex = this.scriptPubkeyHex;
            signedInputWeight = this.signedInputWeight;
        }
    }
}

/// <summary>
/// Same tag-then-fields layout as the error converter; the first two cases carry no payload, so
/// their encoding is the 4-byte tag alone.
/// </summary>
class FfiConverterTypeCpfpFundingKind : FfiConverterRustBuffer<CpfpFundingKind> {
    public static FfiConverterRustBuffer<CpfpFundingKind> INSTANCE = new FfiConverterTypeCpfpFundingKind();

    public override CpfpFundingKind Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch (value) {
            case 1:
                return new CpfpFundingKind.P2wpkh(
                );
            case 2:
                return new CpfpFundingKind.P2tr(
                );
            case 3:
                // Argument order matters here: the string is read before the ulong because Write
                // emits scriptPubkeyHex first.
                return new CpfpFundingKind.Custom(
                    FfiConverterString.INSTANCE.Read(stream),
                    FfiConverterUInt64.INSTANCE.Read(stream)
                );
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeCpfpFundingKind.Read()", value));
        }
    }

    public override int AllocationSize(CpfpFundingKind value) {
        switch(value) {
            // Fieldless cases need no bound variable and take only the tag's 4 bytes.
            case CpfpFundingKind.P2wpkh:
                return 4;
            case CpfpFundingKind.P2tr:
                return 4;
            case CpfpFundingKind.Custom variant_value:
                return 4
                + FfiConverterString.INSTANCE.AllocationSize(variant_value.scriptPubkeyHex)
                + FfiConverterUInt64.INSTANCE.AllocationSize(variant_value.signedInputWeight)
                ;
            // Null or a bare CpfpFundingKind lands here and throws InternalException.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeCpfpFundingKind.AllocationSize()", value));
        }
    }

    public override void Write(CpfpFundingKind value, BigEndianStream stream) {
        switch (value) {
            case CpfpFundingKind.P2wpkh:
                stream.WriteInt(1);
                break;
            case CpfpFundingKind.P2tr:
                stream.WriteInt(2);
                break;
            case CpfpFundingKind.Custom variant_value:
                stream.WriteInt(3);
                FfiConverterString.INSTANCE.Write(variant_value.scriptPubkeyHex, stream);
                FfiConverterUInt64.INSTANCE.Write(variant_value.signedInputWeight, stream);
                break;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeCpfpFundingKind.Write()", value));
        }
    }


}



/// <summary>
/// Encodes the CpfpFundingStrategy enum as one 32-bit integer equal to its numeric value plus one.
/// </summary>
class FfiConverterTypeCpfpFundingStrategy : FfiConverterRustBuffer<CpfpFundingStrategy> {
    public static FfiConverterTypeCpfpFundingStrategy INSTANCE = new FfiConverterTypeCpfpFundingStrategy();

    public override CpfpFundingStrategy Read(BigEndianStream stream) {
        // Undoes the +1 from Write: wire value 1 becomes 0, 2 becomes 1, and so on.
        var value = stream.ReadInt() - 1;
        // Enum.IsDefined rejects integers with no named member of CpfpFundingStrategy, so unknown
        // wire values throw instead of producing an unnamed enum value.
        if (Enum.IsDefined(typeof(CpfpFundingStrategy), value)) {
            return (CpfpFundingStrategy)value;
        }
        throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeCpfpFundingStrategy.Read()", value));
    }

    /// <summary>
    /// Always 4 bytes, since only the shifted integer is written, whatever the value.
    /// </summary>
    public override int AllocationSize(CpfpFundingStrategy value) {
        return 4;
    }

    public override void Write(CpfpFundingStrategy value, BigEndianStream stream) {
        // Shifted up by one so the enum's integer goes out 1-based, which Read's subtraction
        // reverses.
        stream.WriteInt((int)value + 1);
    }
}
}
