/*
 * Defines tagged-union records for a Spark asset, a master identity public key and a
 * stable-balance active label, plus converters that serialize them and two enums to and from a
 * BigEndianStream. Each union converter writes an int tag first, then the variant's payload if it
 * has one. Read consumes the same tag and fields in the same order Write emitted them.
 * AllocationSize predicts the byte count Write will produce, so those two methods must change
 * together whenever a variant's layout changes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Immutable;
using System.Buffers;

namespace Bralatra.Sdk.Spark;

/// <summary>
/// Bitcoin carries no data; Token carries one string, so their encoded sizes differ.
/// </summary>
public record SparkAsset: IEquatable<SparkAsset> {
    public record Bitcoin(
    ) : SparkAsset, IEquatable<Bitcoin>;

    public record Token(
        string tokenIdentifier
    ) : SparkAsset, IEquatable<Token>;
}

/// <summary>
/// Tags are 1-based and follow variant order: Bitcoin is 1 and Token is 2.
/// </summary>
class FfiConverterTypeSparkAsset: FfiConverterRustBuffer<SparkAsset> {
    public static FfiConverterRustBuffer<SparkAsset> INSTANCE = new FfiConverterTypeSparkAsset();

    /// <summary>
    /// The tag is read before any payload, so the remaining bytes are interpreted according to it.
    /// For example, tag 2 makes the following bytes a string. An unknown tag throws before anything
    /// else is consumed.
    /// </summary>
    public override SparkAsset Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            case 1: return new SparkAsset.Bitcoin();
            case 2: return new SparkAsset.Token(
                FfiConverterString.INSTANCE.Read(stream)
                );
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeSparkAsset.Read()", value));
        }
    }

    /// <summary>
    /// The 4 counts the int tag. Token adds whatever the string converter reports for its
    /// identifier, so Bitcoin always needs exactly 4 bytes.
    /// </summary>
    public override int AllocationSize(SparkAsset value) {
        switch(value) {
            case SparkAsset.Bitcoin:
                return 4;
            case SparkAsset.Token(var tokenidentifier):
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(tokenidentifier);
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeSparkAsset.AllocationSize()", value));
        }
    }

    /// <summary>
    /// Tag numbers here must match the cases in Read, or a round trip would decode a different
    /// variant.
    /// </summary>
    public override void Write(SparkAsset value, BigEndianStream stream) {
        switch(value) {
            case SparkAsset.Bitcoin:
                stream.WriteInt(1);
                break;
            case SparkAsset.Token(var tokenidentifier):
                stream.WriteInt(2);
                FfiConverterString.INSTANCE.Write(tokenidentifier, stream);
                break;
            // This branch is reached for a null value, or for a SparkAsset that is neither Bitcoin
            // nor Token, such as an instance of the base record itself.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeSparkAsset.Write()", value));
        }
    }


}



/// <summary>
/// Encodes the enum as its underlying int plus one, keeping tags 1-based like the union converters.
/// </summary>
class FfiConverterTypeSparkHtlcStatus: FfiConverterRustBuffer<SparkHtlcStatus> {
    public static FfiConverterTypeSparkHtlcStatus INSTANCE = new FfiConverterTypeSparkHtlcStatus();

    public override SparkHtlcStatus Read(BigEndianStream stream) {
        // The wire value is shifted down by one before validation. A wire 1 becomes 0, which is
        // the enum's first member if members use default numbering. A wire 0 becomes -1 and fails
        // the IsDefined check.
        int value = stream.ReadInt() - 1;
        if (Enum.IsDefined(typeof(SparkHtlcStatus), value)) {
            return (SparkHtlcStatus)value;
        } else {
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeSparkHtlcStatus.Read()", value));
        }
    }

    /// <summary>
    /// Every member is a bare int with no payload, so the size is always 4.
    /// </summary>
    public override int AllocationSize(SparkHtlcStatus value) { 
        return 4;
    }

    public override void Write(SparkHtlcStatus value, BigEndianStream stream) {
        // This is the inverse of the shift in Read, so enum value 0 goes on the wire as 1.
        stream.WriteInt((int)value + 1);
    }
}




/// <summary>
/// Set carries a key string and Unset carries nothing.
/// </summary>
public record SparkMasterIdentityPublicKey: IEquatable<SparkMasterIdentityPublicKey> {
    public record Set(
        string publicKey
    ) : SparkMasterIdentityPublicKey, IEquatable<Set>;

    public record Unset(
    ) : SparkMasterIdentityPublicKey, IEquatable<Unset>;
}

/// <summary>
/// Unlike SparkAsset, the variant carrying data comes first here, so Set is tag 1 and Unset is tag
/// 2.
/// </summary>
class FfiConverterTypeSparkMasterIdentityPublicKey: FfiConverterRustBuffer<SparkMasterIdentityPublicKey> {
    public static FfiConverterRustBuffer<SparkMasterIdentityPublicKey> INSTANCE = new FfiConverterTypeSparkMasterIdentityPublicKey();

    public override SparkMasterIdentityPublicKey Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            // Only the Set tag is followed by a string in the stream; Unset ends right after its
            // tag.
            case 1: return new SparkMasterIdentityPublicKey.Set(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 2: return new SparkMasterIdentityPublicKey.Unset();
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeSparkMasterIdentityPublicKey.Read()", value));
        }
    }

    /// <summary>
    /// Set needs 4 bytes for the tag plus the string converter's size for the key. Unset needs
    /// exactly 4.
    /// </summary>
    public override int AllocationSize(SparkMasterIdentityPublicKey value) {
        switch(value) {
            case SparkMasterIdentityPublicKey.Set(var publickey):
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(publickey);
            case SparkMasterIdentityPublicKey.Unset:
                return 4;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeSparkMasterIdentityPublicKey.AllocationSize()", value));
        }
    }

    /// <summary>
    /// A null value, or a base-record instance matching neither variant, falls to the default
    /// branch and throws.
    /// </summary>
    public override void Write(SparkMasterIdentityPublicKey value, BigEndianStream stream) {
        switch(value) {
            case SparkMasterIdentityPublicKey.Set(var publickey):
                stream.WriteInt(1);
                FfiConverterString.INSTANCE.Write(publickey, stream);
                break;
            case SparkMasterIdentityPublicKey.Unset:
                stream.WriteInt(2);
                break;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeSparkMasterIdentityPublicKey.Write()", value));
        }
    }


}



/// <summary>
/// Has the same shape as SparkMasterIdentityPublicKey: a string-carrying Set and an empty Unset.
/// </summary>
public record StableBalanceActiveLabel: IEquatable<StableBalanceActiveLabel> {
    public record Set(
        string label
    ) : StableBalanceActiveLabel, IEquatable<Set>;

    public record Unset(
    ) : StableBalanceActiveLabel, IEquatable<Unset>;
}

/// <summary>
/// Set is tag 1 followed by the label string; Unset is tag 2 alone.
/// </summary>
class FfiConverterTypeStableBalanceActiveLabel: FfiConverterRustBuffer<StableBalanceActiveLabel> {
    public static FfiConverterRustBuffer<StableBalanceActiveLabel> INSTANCE = new FfiConverterTypeStableBalanceActiveLabel();

    /// <summary>
    /// Tag values are checked exactly; any value other than 1 or 2 throws rather than defaulting to
    /// Unset.
    /// </summary>
    public override StableBalanceActiveLabel Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            case 1: return new StableBalanceActiveLabel.Set(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 2: return new StableBalanceActiveLabel.Unset();
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeStableBalanceActiveLabel.Read()", value));
        }
    }

    public override int AllocationSize(StableBalanceActiveLabel value) {
        switch(value) {
            case StableBalanceActiveLabel.Set(var label):
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(label);
            case StableBalanceActiveLabel.Unset:
                return 4;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeStableBalanceActiveLabel.AllocationSize()", value));
        }
    }

    public override void Write(StableBalanceActiveLabel value, BigEndianStream stream) {
        switch(value) {
            case StableBalanceActiveLabel.Set(var label):
                stream.WriteInt(1);
                FfiConverterString.INSTANCE.Write(label, stream);
                break;
            case StableBalanceActiveLabel.Unset:
                stream.WriteInt(2);
                break;
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeStableBalanceActiveLabel.Write()", value));
        }
    }


}



/// <summary>
/// Uses the same offset-by-one int encoding as the SparkHtlcStatus converter.
/// </summary>
class FfiConverterTypeStableBalanceConversionKind: FfiConverterRustBuffer<StableBalanceConversionKind> {
    public static FfiConverterTypeStableBalanceConversionKind INSTANCE = new FfiConverterTypeStableBalanceConversionKind();

    public override StableBalanceConversionKind Read(BigEndianStream stream) {
        // The value in the exception message is the already-decremented number, not the raw wire
        // value.
        int value = stream.ReadInt() - 1;
        if (Enum.IsDefined(typeof(StableBalanceConversionKind), value)) {
            return (StableBalanceConversionKind)value;
        } else {
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeStableBalanceConversionKind.Read()", value));
        }
    }

    public override int AllocationSize(StableBalanceConversionKind value) { 
        return 4;
    }

    public override void Write(StableBalanceConversionKind value, BigEndianStream stream) {
        // Write does no validation, so a cast int outside the defined members is written as given
        // plus one, and Read would reject it later.
        stream.WriteInt((int)value + 1);
    }
}
