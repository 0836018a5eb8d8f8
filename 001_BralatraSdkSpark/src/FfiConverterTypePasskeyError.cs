/*
 * Converts PasskeyException values to and from a BigEndianStream using a tagged layout. Each value
 * starts with an int tag from 1 to 11 that picks the variant, followed by that variant's payload,
 * which is encoded by the string, byte-array or PrfProviderError converters. Read, AllocationSize
 * and Write each keep their own copy of the same tag-to-variant table and the same field order, so
 * a change to a variant has to be made in all three. A tag or subclass outside the table throws
 * InternalException instead of producing a value.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Nodes;

namespace Bralatra.Sdk.Spark {
internal class FfiConverterTypePasskeyError: FfiConverterRustBuffer<PasskeyException>, CallStatusErrorHandler<PasskeyException> {
    /// <summary>
    /// Shared instance that other code reaches through INSTANCE, in the same way this class reaches
    /// its sibling converters.
    /// </summary>
    public static FfiConverterTypePasskeyError INSTANCE = new FfiConverterTypePasskeyError();

    /// <summary>
    /// Reads the tag first, then only the payload fields that tag's variant carries, so the stream
    /// is left just past this value.
    /// </summary>
    public override PasskeyException Read(BigEndianStream stream) {
        int tag = stream.ReadInt();
        switch (tag) {
            case 1: return new PasskeyException.Prf(FfiConverterTypePrfProviderError.INSTANCE.Read(stream));
            case 2: return new PasskeyException.RelayConnectionFailed(FfiConverterString.INSTANCE.Read(stream));
            case 3: return new PasskeyException.NostrWriteFailed(FfiConverterString.INSTANCE.Read(stream));
            case 4: return new PasskeyException.NostrReadFailed(FfiConverterString.INSTANCE.Read(stream));
            case 5: return new PasskeyException.KeyDerivationException(FfiConverterString.INSTANCE.Read(stream));
            case 6: return new PasskeyException.InvalidPrfOutput(FfiConverterString.INSTANCE.Read(stream));
            case 7: return new PasskeyException.MnemonicException(FfiConverterString.INSTANCE.Read(stream));
            case 8: return new PasskeyException.InvalidSalt(FfiConverterString.INSTANCE.Read(stream));
            // The credential id bytes come before the nested PrfProviderError, which matches the
            // order Write uses for tag 9. Reading them in the other order would misparse both
            // fields.
            case 9: return new PasskeyException.CreatedButNotDerived(FfiConverterByteArray.INSTANCE.Read(stream), FfiConverterTypePrfProviderError.INSTANCE.Read(stream));
            case 10: return new PasskeyException.InvalidConfig(FfiConverterString.INSTANCE.Read(stream));
            case 11: return new PasskeyException.Generic(FfiConverterString.INSTANCE.Read(stream));
            // Any tag outside 1 to 11 means the bytes do not follow this layout. The method throws
            // at this point, after the tag has already been consumed from the stream.
            default: throw new InternalException("invalid error value '" + tag + "' in FfiConverterTypePasskeyError.Read()");
        }
    }

    /// <summary>
    /// Returns 4 bytes for the tag plus the payload size reported by the nested converter. For
    /// example, a Prf value costs 4 plus whatever the PrfProviderError converter reports for its
    /// v1.
    /// </summary>
    public override int AllocationSize(PasskeyException value) {
        switch (value) {
            case PasskeyException.Prf _: return 4 + FfiConverterTypePrfProviderError.INSTANCE.AllocationSize(((PasskeyException.Prf)value).v1);
            case PasskeyException.RelayConnectionFailed _: return 4  + FfiConverterString.INSTANCE.AllocationSize(((PasskeyException.RelayConnectionFailed)value).v1);
            case PasskeyException.NostrWriteFailed _: return 4  + FfiConverterString.INSTANCE.AllocationSize(((PasskeyException.NostrWriteFailed)value).v1);
            case PasskeyException.NostrReadFailed _: return 4  + FfiConverterString.INSTANCE.AllocationSize(((PasskeyException.NostrReadFailed)value).v1);
            case PasskeyException.KeyDerivationException _: return 4  + FfiConverterString.INSTANCE.AllocationSize(((PasskeyException.KeyDerivationException)value).v1);
            case PasskeyException.InvalidPrfOutput _: return 4  + FfiConverterString.INSTANCE.AllocationSize(((PasskeyException.InvalidPrfOutput)value).v1);
            case PasskeyException.MnemonicException _: return 4  + FfiConverterString.INSTANCE.AllocationSize(((PasskeyException.MnemonicException)value).v1);
            case PasskeyException.InvalidSalt _: return 4  + FfiConverterString.INSTANCE.AllocationSize(((PasskeyException.InvalidSalt)value).v1);
            // The only variant with two payload fields, so it adds both sizes to the 4-byte tag.
            case PasskeyException.CreatedButNotDerived _: return 4 + FfiConverterByteArray.INSTANCE.AllocationSize(((PasskeyException.CreatedButNotDerived)value).credentialId) + FfiConverterTypePrfProviderError.INSTANCE.AllocationSize(((PasskeyException.CreatedButNotDerived)value).source);
            case PasskeyException.InvalidConfig _: return 4  + FfiConverterString.INSTANCE.AllocationSize(((PasskeyException.InvalidConfig)value).v1);
            case PasskeyException.Generic _: return 4  + FfiConverterString.INSTANCE.AllocationSize(((PasskeyException.Generic)value).v1);
            // Reached by any PasskeyException subclass not listed above, such as a variant added
            // without updating this switch.
            default: throw new InternalException("invalid error value '" + value + "' in FfiConverterTypePasskeyError.AllocationSize()");
        }
    }

    /// <summary>
    /// Writes the same tag numbers that Read expects, then the payload through the same converters.
    /// The size AllocationSize reports for the value covers exactly the tag and these payload
    /// writes.
    /// </summary>
    public override void Write(PasskeyException value, BigEndianStream stream) {
        switch (value) {
            case PasskeyException.Prf _:
                stream.WriteInt(1);
                FfiConverterTypePrfProviderError.INSTANCE.Write(((PasskeyException.Prf)value).v1, stream);
                break;
            case PasskeyException.RelayConnectionFailed _:
                stream.WriteInt(2);
                FfiConverterString.INSTANCE.Write(((PasskeyException.RelayConnectionFailed)value).v1, stream);
                break;
            case PasskeyException.NostrWriteFailed _:
                stream.WriteInt(3);
                FfiConverterString.INSTANCE.Write(((PasskeyException.NostrWriteFailed)value).v1, stream);
                break;
            case PasskeyException.NostrReadFailed _:
                stream.WriteInt(4);
                FfiConverterString.INSTANCE.Write(((PasskeyException.NostrReadFailed)value).v1, stream);
                break;
            case PasskeyException.KeyDerivationException _:
                stream.WriteInt(5);
                FfiConverterString.INSTANCE.Write(((PasskeyException.KeyDerivationException)value).v1, stream);
                break;
            case PasskeyException.InvalidPrfOutput _:
                stream.WriteInt(6);
                FfiConverterString.INSTANCE.Write(((PasskeyException.InvalidPrfOutput)value).v1, stream);
                break;
            case PasskeyException.MnemonicException _:
                stream.WriteInt(7);
                FfiConverterString.INSTANCE.Write(((PasskeyException.MnemonicException)value).v1, stream);
                break;
            case PasskeyException.InvalidSalt _:
                stream.WriteInt(8);
                FfiConverterString.INSTANCE.Write(((PasskeyException.InvalidSalt)value).v1, stream);
                break;
            case PasskeyException.CreatedButNotDerived _:
                // The credential id must be written before the source error so that Read's tag 9
                // branch sees the fields in the order it consumes them.
                stream.WriteInt(9);
                FfiConverterByteArray.INSTANCE.Write(((PasskeyException.CreatedButNotDerived)value).credentialId, stream);
                FfiConverterTypePrfProviderError.INSTANCE.Write(((PasskeyException.CreatedButNotDerived)value).source, stream);
                break;
            case PasskeyException.InvalidConfig _:
                stream.WriteInt(10);
                FfiConverterString.INSTANCE.Write(((PasskeyException.InvalidConfig)value).v1, stream);
                break;
            case PasskeyException.Generic _:
                stream.WriteInt(11);
                FfiConverterString.INSTANCE.Write(((PasskeyException.Generic)value).v1, stream);
                break;
            default:
                // Fails for unlisted subclasses, the same as AllocationSize, so no partial payload
                // is written after a bad tag choice.
                throw new InternalException("invalid error value '" + value + "' in FfiConverterTypePasskeyError.Write()");
        }
    }
}

} // namespace bralatra_sdk_spark
