/*
 * Converts a three-case domain-association result and the ErrorKind enum to and from a big-endian
 * byte stream. For each value, Write emits a 4-byte integer tag followed by any string fields, and
 * Read consumes the same layout in the same order. AllocationSize returns the byte count Write
 * will produce, so a buffer can be sized before writing.
 */
using System;

namespace Bralatra.Sdk.Spark {


// DomainAssociation
// Declaration and FfiConverters for DomainAssociation Enum
public record DomainAssociation {
    public record Associated : DomainAssociation {
    }

    public record NotAssociated(string @source, string @reason) : DomainAssociation {
    }

    public record Skipped(string @reason) : DomainAssociation {
    }

}

class FfiConverterTypeDomainAssociation: FfiConverterRustBuffer<DomainAssociation> {
    /// <summary>
    /// A single shared converter instance, reused by callers instead of creating a new one each
    /// time.
    /// </summary>
    public static FfiConverterRustBuffer<DomainAssociation> INSTANCE = new FfiConverterTypeDomainAssociation();

    public override DomainAssociation Read(BigEndianStream stream) {
        // Tags are 1-based: 1 is Associated, 2 is NotAssociated and 3 is Skipped, matching the
        // numbers Write emits.
        var value = stream.ReadInt();
        switch(value) {
            case 1: return new DomainAssociation.Associated();
            // The two strings are read in the order Write writes them, source and then reason;
            // swapping either side would exchange the fields.
            case 2: return new DomainAssociation.NotAssociated(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 3: return new DomainAssociation.Skipped(
                FfiConverterString.INSTANCE.Read(stream)
                );
            // An unknown tag throws instead of falling back to a default case, because the bytes
            // after it cannot be interpreted.
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeDomainAssociation.Read()", value));
        }
    }

    public override int AllocationSize(DomainAssociation value) {
        switch(value) {
            // Associated has no fields, so only the 4-byte tag is counted.
            case DomainAssociation.Associated: return 4;
            case DomainAssociation.NotAssociated variant_value:
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.source)
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.reason)
                    ;
            case DomainAssociation.Skipped variant_value:
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(variant_value.reason)
                    ;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeDomainAssociation.AllocationSize()", value));
        }
    }

    public override void Write(DomainAssociation value, BigEndianStream stream) {
        switch(value) {
            case DomainAssociation.Associated:
                stream.WriteInt(1);
                break;
            case DomainAssociation.NotAssociated variant_value:
                stream.WriteInt(2);
                FfiConverterString.INSTANCE.Write(variant_value.source, stream);
                FfiConverterString.INSTANCE.Write(variant_value.reason, stream);
                break;
            case DomainAssociation.Skipped variant_value:
                stream.WriteInt(3);
                FfiConverterString.INSTANCE.Write(variant_value.reason, stream);
                break;
            default: throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeDomainAssociation.Write()", value));
        }
    }
}


class FfiConverterTypeErrorKind: FfiConverterRustBuffer<ErrorKind> {
    public static FfiConverterTypeErrorKind INSTANCE = new FfiConverterTypeErrorKind();

    public override ErrorKind Read(BigEndianStream stream) {
        // Wire values are 1-based and enum values start at 0, so wire 1 becomes 0 and wire 3
        // becomes 2; the error message reports this shifted value.
        var value = stream.ReadInt() - 1;
        // A value with no declared ErrorKind member is rejected, for example a wire 0, which
        // shifts to -1.
        if (!Enum.IsDefined(typeof(ErrorKind), value)) {
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeErrorKind.Read()", value));
        }
        return (ErrorKind)value;
    }

    public override int AllocationSize(ErrorKind value) {
        // Every ErrorKind is written as a single 4-byte integer with no payload.
        return 4;
    }

    public override void Write(ErrorKind value, BigEndianStream stream) {
        // Adding 1 reverses the subtraction in Read, so enum 0 goes out as 1.
        stream.WriteInt(((int)value) + 1);
    }
}


}
