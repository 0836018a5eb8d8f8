/*
 * Holds an immutable request with two optional unsigned paging values, offset and limit, and
 * converts it to and from a big-endian stream for a foreign-function boundary. Equality, hashing
 * and the text form all use both fields plus the runtime type. The converter handles offset before
 * limit in Read, Write and AllocationSize, and all three must keep that order or the fields would
 * swap.
 */
using System;
using System.Collections.Generic;
namespace Bralatra.Sdk.Spark {
public record ListContactsRequest : IEquatable<ListContactsRequest> {
    private readonly uint? _offset;
    private readonly uint? _limit;
    public ListContactsRequest(uint? offset = default, uint? limit = default) {
        this._offset = offset;
        this._limit = limit;
    }
    /// <summary>
    /// Returning the exact type keeps a derived record from ever equalling a base instance, even
    /// when both fields match.
    /// </summary>
    protected virtual Type EqualityContract {
        get {
            return typeof(ListContactsRequest);
        }
    }
    public uint? offset {
        get {
            return this._offset;
        }
        init {
            _offset = value;
        }
    }
    public uint? limit {
        get {
            return this._limit;
        }
        init {
            _limit = value;
        }
    }
    public override string ToString() {
        var sb = new System.Text.StringBuilder();
        sb.Append("ListContactsRequest");
        sb.Append(" { ");
        if (PrintMembers(sb)) {
            sb.Append(" ");
        }
        sb.Append("}");
        return sb.ToString();
    }

    /// <summary>
    /// Returns true so ToString adds a space before the closing brace; a null field prints as empty
    /// text, e.g. offset 5 with no limit gives "ListContactsRequest { offset = 5, limit =  }".
    /// </summary>
    protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
        // Throws InsufficientExecutionStackException instead of overflowing when nested derived
        // records print deeply.
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("offset = ");
        builder.Append(offset.ToString());
        builder.Append(", ");
        builder.Append("limit = ");
        builder.Append(limit.ToString());
        return true;
    }
        /// <summary>
        /// Folds the type hash, then offset, then limit, with one fixed multiplier; unchecked lets
        /// the products wrap rather than throw.
        /// </summary>
        public override int GetHashCode() {
            unchecked {
                var hashCode = EqualityComparer<Type>.Default.GetHashCode(EqualityContract);
                hashCode = hashCode * -1521134295 + EqualityComparer<uint?>.Default.GetHashCode(this._offset);
                hashCode = hashCode * -1521134295 + EqualityComparer<uint?>.Default.GetHashCode(this._limit);
                return hashCode;
            }
        }

        /// <summary>
        /// Same reference is equal at once; otherwise types must match and both fields must agree,
        /// two nulls counting as equal.
        /// </summary>
        public virtual bool Equals(ListContactsRequest? other) {
            return (object)this == (object?)other || (other is not null && EqualityContract == other.EqualityContract && EqualityComparer<uint?>.Default.Equals(this._offset, other._offset) && EqualityComparer<uint?>.Default.Equals(this._limit, other._limit));
        }

    protected ListContactsRequest(ListContactsRequest original) {
        this._offset = original._offset;
        this._limit = original._limit;
    }

    public void Deconstruct(out uint? offset, out uint? limit) {
        offset = this.offset;
        limit = this.limit;
    }
}


class FfiConverterTypeListContactsRequest: FfiConverterRustBuffer<ListContactsRequest> {
    /// <summary>
    /// Arguments evaluate left to right, so the first value read becomes offset.
    /// </summary>
    public override ListContactsRequest Read(BigEndianStream stream) {
        return new ListContactsRequest(
            FfiConverterOptionalUInt32.INSTANCE.Read(stream),
            FfiConverterOptionalUInt32.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(ListContactsRequest value) {
        return 
            FfiConverterOptionalUInt32.INSTANCE.AllocationSize(value.offset) +
            FfiConverterOptionalUInt32.INSTANCE.AllocationSize(value.limit);
    }

    public override void Write(ListContactsRequest value, BigEndianStream stream) {
            FfiConverterOptionalUInt32.INSTANCE.Write(value.offset, stream);
            FfiConverterOptionalUInt32.INSTANCE.Write(value.limit, stream);
    }

    public static FfiConverterTypeListContactsRequest INSTANCE = new FfiConverterTypeListContactsRequest();
}
}
