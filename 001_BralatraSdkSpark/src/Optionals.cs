/*
 * Serializes nullable values for a RustBuffer by putting a one-byte presence tag in front of each
 * value. Every class follows one shape. Write emits 0 for null, or 1 followed by the payload from
 * the matching non-optional converter. Read consumes the tag and, unless it is 0, passes the rest
 * of the stream to that same converter. AllocationSize reports 1 for null, or 1 plus the inner
 * converter's size, so it counts exactly the bytes Write produces. Each class exposes a shared
 * INSTANCE, and the tag and payload travel only through the stream passed in.
 */
namespace Bralatra.Sdk.Spark;


/// <summary>
/// Wraps FfiConverterByteArray. A null array and an empty array stay distinct on the wire: null
/// writes only the tag 0, while an empty array writes tag 1 before whatever the inner converter
/// emits for it.
/// </summary>
internal class FfiConverterOptionalByteArray: FfiConverterRustBuffer<byte[]?> {
    /// <summary>
    /// Shared instance used by call sites. The class declares no instance fields, so reusing it
    /// across calls carries no state from one call to the next.
    /// </summary>
    public static FfiConverterOptionalByteArray INSTANCE = new FfiConverterOptionalByteArray();

    public override byte[]? Read(BigEndianStream stream) {
        // The tag byte is consumed before the test, so the stream moves past it on both branches.
        // With a zero tag, the next field starts right after this single byte.
        if (stream.ReadByte() == 0) {
            return null;
        }
        // Any tag other than 0 counts as present, and the inner converter starts reading at the
        // byte just after the tag.
        return FfiConverterByteArray.INSTANCE.Read(stream);
    }

    public override int AllocationSize(byte[]? value) {
        // Null costs only the tag byte, matching the single WriteByte(0) in Write.
        if (value == null) {
            return 1;
        } else {
            // Worked example: if the inner converter reports 7 bytes for an array, this returns 8,
            // and the extra byte is the presence tag written first.
            return 1 + FfiConverterByteArray.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(byte[]? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            // Tag 1 must come before the payload, because Read checks the tag first and only then
            // hands the stream on.
            stream.WriteByte(1);
            FfiConverterByteArray.INSTANCE.Write(value, stream);
        }
    }
}







/// <summary>
/// Applies the same tag scheme to CpfpSigner values. The inner FfiConverterTypeCpfpSigner only ever
/// receives a non-null value, because the null case is settled here.
/// </summary>
internal class FfiConverterOptionalTypeCpfpSigner: FfiConverterRustBuffer<CpfpSigner?> {
    public static FfiConverterOptionalTypeCpfpSigner INSTANCE = new FfiConverterOptionalTypeCpfpSigner();

    public override CpfpSigner? Read(BigEndianStream stream) {
        // Returning here reads nothing more, so the inner converter never sees an entry tagged as
        // absent.
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeCpfpSigner.INSTANCE.Read(stream);
    }

    public override int AllocationSize(CpfpSigner? value) {
        if (value == null) {
            return 1;
        } else {
            // The inner size is asked for only on this branch, so it is never computed for null.
            return 1 + FfiConverterTypeCpfpSigner.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(CpfpSigner? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeCpfpSigner.INSTANCE.Write(value, stream);
        }
    }
}









/// <summary>
/// Handles optional StorageBackend values. The reader gets null back exactly when the writer passed
/// null, as long as both sides use this converter.
/// </summary>
internal class FfiConverterOptionalTypeStorageBackend: FfiConverterRustBuffer<StorageBackend?> {
    public static FfiConverterOptionalTypeStorageBackend INSTANCE = new FfiConverterOptionalTypeStorageBackend();

    public override StorageBackend? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeStorageBackend.INSTANCE.Read(stream);
    }

    public override int AllocationSize(StorageBackend? value) {
        if (value == null) {
            return 1;
        } else {
            // Each present value adds one tag byte over the plain StorageBackend encoding. Three
            // present values written in a row cost three bytes beyond their payloads.
            return 1 + FfiConverterTypeStorageBackend.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(StorageBackend? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeStorageBackend.INSTANCE.Write(value, stream);
        }
    }
}




/// <summary>
/// Optional wrapper around FfiConverterTypeChainTransaction. An absent transaction is encoded as a
/// lone 0 byte, not as an empty payload.
/// </summary>
internal class FfiConverterOptionalTypeChainTransaction: FfiConverterRustBuffer<ChainTransaction?> {
    public static FfiConverterOptionalTypeChainTransaction INSTANCE = new FfiConverterOptionalTypeChainTransaction();

    public override ChainTransaction? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeChainTransaction.INSTANCE.Read(stream);
    }

    public override int AllocationSize(ChainTransaction? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeChainTransaction.INSTANCE.AllocationSize(value);
        }
    }

    /// <summary>
    /// The null test here chooses the tag, and AllocationSize uses the same test, so both describe
    /// the same layout for any given value.
    /// </summary>
    public override void Write(ChainTransaction? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeChainTransaction.INSTANCE.Write(value, stream);
        }
    }
}




/// <summary>
/// Encodes a ClaimDepositQuote that may be missing. Read and Write mirror each other, so a round
/// trip returns null for null and otherwise the value rebuilt by the inner converter.
/// </summary>
internal class FfiConverterOptionalTypeClaimDepositQuote: FfiConverterRustBuffer<ClaimDepositQuote?> {
    public static FfiConverterOptionalTypeClaimDepositQuote INSTANCE = new FfiConverterOptionalTypeClaimDepositQuote();

    public override ClaimDepositQuote? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeClaimDepositQuote.INSTANCE.Read(stream);
    }

    public override int AllocationSize(ClaimDepositQuote? value) {
        if (value == null) {
            return 1;
        } else {
            // For a quote whose inner size is 20 bytes, this gives 21. For null, it gives 1
            // without calling the inner converter.
            return 1 + FfiConverterTypeClaimDepositQuote.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(ClaimDepositQuote? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeClaimDepositQuote.INSTANCE.Write(value, stream);
        }
    }
}




/// <summary>
/// Converter for optional ConversionDetails. The one-byte tag is the only thing that marks a
/// missing value, so nothing of the inner type is read or written for null.
/// </summary>
internal class FfiConverterOptionalTypeConversionDetails: FfiConverterRustBuffer<ConversionDetails?> {
    public static FfiConverterOptionalTypeConversionDetails INSTANCE = new FfiConverterOptionalTypeConversionDetails();

    public override ConversionDetails? Read(BigEndianStream stream) {
        // A stream positioned at a 0 byte yields null after advancing one byte, and the inner
        // converter is never called.
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeConversionDetails.INSTANCE.Read(stream);
    }

    public override int AllocationSize(ConversionDetails? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeConversionDetails.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(ConversionDetails? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeConversionDetails.INSTANCE.Write(value, stream);
        }
    }
}




/// <summary>
/// Carries a ConversionEstimate or its absence. Data written here must be read back through this
/// class. Reading it with FfiConverterTypeConversionEstimate directly would take the tag as the
/// first payload byte.
/// </summary>
internal class FfiConverterOptionalTypeConversionEstimate: FfiConverterRustBuffer<ConversionEstimate?> {
    public static FfiConverterOptionalTypeConversionEstimate INSTANCE = new FfiConverterOptionalTypeConversionEstimate();

    public override ConversionEstimate? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeConversionEstimate.INSTANCE.Read(stream);
    }

    public override int AllocationSize(ConversionEstimate? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeConversionEstimate.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(ConversionEstimate? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            // Writing the tag first lines the payload up with what
            // FfiConverterTypeConversionEstimate.Read expects once Read here has consumed the tag.
            stream.WriteByte(1);
            FfiConverterTypeConversionEstimate.INSTANCE.Write(value, stream);
        }
    }
}




/// <summary>
/// Converter for optional ConversionOptions, using the same tag-then-payload layout.
/// </summary>
internal class FfiConverterOptionalTypeConversionOptions: FfiConverterRustBuffer<ConversionOptions?> {
    public static FfiConverterOptionalTypeConversionOptions INSTANCE = new FfiConverterOptionalTypeConversionOptions();

    public override ConversionOptions? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeConversionOptions.INSTANCE.Read(stream);
    }

    public override int AllocationSize(ConversionOptions? value) {
        if (value == null) {
            return 1;
        } else {
            // Example: an inner size of 12 gives 13. Without the added 1 for the tag, this count
            // would be one byte short of what Write emits.
            return 1 + FfiConverterTypeConversionOptions.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(ConversionOptions? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeConversionOptions.INSTANCE.Write(value, stream);
        }
    }
}




/// <summary>
/// Presence-tagged encoding for CrossChainConfig. Only a null reference selects the zero tag, so
/// any non-null config is written as present, whatever it contains.
/// </summary>
internal class FfiConverterOptionalTypeCrossChainConfig: FfiConverterRustBuffer<CrossChainConfig?> {
    public static FfiConverterOptionalTypeCrossChainConfig INSTANCE = new FfiConverterOptionalTypeCrossChainConfig();

    public override CrossChainConfig? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        // The inner converter picks up at the first payload byte and leaves the stream wherever
        // its own encoding ends.
        return FfiConverterTypeCrossChainConfig.INSTANCE.Read(stream);
    }

    public override int AllocationSize(CrossChainConfig? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeCrossChainConfig.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(CrossChainConfig? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeCrossChainConfig.INSTANCE.Write(value, stream);
        }
    }
}




/// <summary>
/// Optional CrossChainReceiveInfo converter. It delegates payload handling to
/// FfiConverterTypeCrossChainReceiveInfo and adds only the leading tag.
/// </summary>
internal class FfiConverterOptionalTypeCrossChainReceiveInfo: FfiConverterRustBuffer<CrossChainReceiveInfo?> {
    public static FfiConverterOptionalTypeCrossChainReceiveInfo INSTANCE = new FfiConverterOptionalTypeCrossChainReceiveInfo();

    public override CrossChainReceiveInfo? Read(BigEndianStream stream) {
        // Only a 0 tag means absent, and that single byte is all that is consumed in that case.
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeCrossChainReceiveInfo.INSTANCE.Read(stream);
    }

    public override int AllocationSize(CrossChainReceiveInfo? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeCrossChainReceiveInfo.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(CrossChainReceiveInfo? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeCrossChainReceiveInfo.INSTANCE.Write(value, stream);
        }
    }
}




/// <summary>
/// Encodes an optional CrossChainRouteLimits. Write and AllocationSize branch on the same null
/// check, so their byte counts always agree.
/// </summary>
internal class FfiConverterOptionalTypeCrossChainRouteLimits: FfiConverterRustBuffer<CrossChainRouteLimits?> {
    public static FfiConverterOptionalTypeCrossChainRouteLimits INSTANCE = new FfiConverterOptionalTypeCrossChainRouteLimits();

    public override CrossChainRouteLimits? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeCrossChainRouteLimits.INSTANCE.Read(stream);
    }

    public override int AllocationSize(CrossChainRouteLimits? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeCrossChainRouteLimits.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(CrossChainRouteLimits? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            // Marks the value as present before delegating, and Read relies on this order.
            stream.WriteByte(1);
            FfiConverterTypeCrossChainRouteLimits.INSTANCE.Write(value, stream);
        }
    }
}




/// <summary>
/// Optional LnurlPayContext converter with the shared tag layout.
/// </summary>
internal class FfiConverterOptionalTypeLnurlPayContext: FfiConverterRustBuffer<LnurlPayContext?> {
    public static FfiConverterOptionalTypeLnurlPayContext INSTANCE = new FfiConverterOptionalTypeLnurlPayContext();

    public override LnurlPayContext? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        // Reached for any nonzero tag. The returned value is whatever
        // FfiConverterTypeLnurlPayContext builds from the following bytes.
        return FfiConverterTypeLnurlPayContext.INSTANCE.Read(stream);
    }

    public override int AllocationSize(LnurlPayContext? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeLnurlPayContext.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(LnurlPayContext? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeLnurlPayContext.INSTANCE.Write(value, stream);
        }
    }
}




/// <summary>
/// Wraps FfiConverterTypeLnurlReceiveMetadata so that metadata can be absent at the cost of one
/// byte.
/// </summary>
internal class FfiConverterOptionalTypeLnurlReceiveMetadata: FfiConverterRustBuffer<LnurlReceiveMetadata?> {
    public static FfiConverterOptionalTypeLnurlReceiveMetadata INSTANCE = new FfiConverterOptionalTypeLnurlReceiveMetadata();

    public override LnurlReceiveMetadata? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeLnurlReceiveMetadata.INSTANCE.Read(stream);
    }

    public override int AllocationSize(LnurlReceiveMetadata? value) {
        if (value == null) {
            return 1;
        } else {
            // If the metadata's inner size is 40 bytes, this reports 41.
            return 1 + FfiConverterTypeLnurlReceiveMetadata.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(LnurlReceiveMetadata? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeLnurlReceiveMetadata.INSTANCE.Write(value, stream);
        }
    }
}




/// <summary>
/// Optional MaxFee converter. The null check decides between the lone 0 byte and the tagged
/// payload.
/// </summary>
internal class FfiConverterOptionalTypeMaxFee: FfiConverterRustBuffer<MaxFee?> {
    public static FfiConverterOptionalTypeMaxFee INSTANCE = new FfiConverterOptionalTypeMaxFee();

    public override MaxFee? Read(BigEndianStream stream) {
        // A zero tag returns null without touching the inner MaxFee converter, so no fee payload
        // is expected after it.
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeMaxFee.INSTANCE.Read(stream);
    }

    public override int AllocationSize(MaxFee? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeMaxFee.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(MaxFee? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeMaxFee.INSTANCE.Write(value, stream);
        }
    }
}




/// <summary>
/// Converter for optional PasskeyConfig, following the same tag-then-payload layout as the others.
/// </summary>
internal class FfiConverterOptionalTypePasskeyConfig: FfiConverterRustBuffer<PasskeyConfig?> {
    public static FfiConverterOptionalTypePasskeyConfig INSTANCE = new FfiConverterOptionalTypePasskeyConfig();

    public override PasskeyConfig? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypePasskeyConfig.INSTANCE.Read(stream);
    }

    public override int AllocationSize(PasskeyConfig? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypePasskeyConfig.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(PasskeyConfig? value, BigEndianStream stream) {
        // A null config writes exactly one byte, in line with the 1 returned by AllocationSize.
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypePasskeyConfig.INSTANCE.Write(value, stream);
        }
    }
}




/// <summary>
/// Optional PasskeyCredential converter that delegates the payload to
/// FfiConverterTypePasskeyCredential.
/// </summary>
internal class FfiConverterOptionalTypePasskeyCredential: FfiConverterRustBuffer<PasskeyCredential?> {
    public static FfiConverterOptionalTypePasskeyCredential INSTANCE = new FfiConverterOptionalTypePasskeyCredential();

    public override PasskeyCredential? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypePasskeyCredential.INSTANCE.Read(stream);
    }

    public override int AllocationSize(PasskeyCredential? value) {
        if (value == null) {
            return 1;
        } else {
            // The inner size plus one tag byte. An inner size of 0 would still give 1 here, the
            // same count as null, but the tag byte itself differs.
            return 1 + FfiConverterTypePasskeyCredential.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(PasskeyCredential? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypePasskeyCredential.INSTANCE.Write(value, stream);
        }
    }
}




/// <summary>
/// Encodes optional PasskeyProviderOptions with one leading presence byte.
/// </summary>
internal class FfiConverterOptionalTypePasskeyProviderOptions: FfiConverterRustBuffer<PasskeyProviderOptions?> {
    public static FfiConverterOptionalTypePasskeyProviderOptions INSTANCE = new FfiConverterOptionalTypePasskeyProviderOptions();

    public override PasskeyProviderOptions? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypePasskeyProviderOptions.INSTANCE.Read(stream);
    }

    public override int AllocationSize(PasskeyProviderOptions? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypePasskeyProviderOptions.INSTANCE.AllocationSize(value);
        }
    }

    /// <summary>
    /// The payload is written only after tag 1, so the output for null is exactly one byte long.
    /// </summary>
    public override void Write(PasskeyProviderOptions? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypePasskeyProviderOptions.INSTANCE.Write(value, stream);
        }
    }
}




/// <summary>
/// Optional ProxyConfig converter using the shared presence-tag layout.
/// </summary>
internal class FfiConverterOptionalTypeProxyConfig: FfiConverterRustBuffer<ProxyConfig?> {
    public static FfiConverterOptionalTypeProxyConfig INSTANCE = new FfiConverterOptionalTypeProxyConfig();

    public override ProxyConfig? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        // The inner converter reads the ProxyConfig payload that follows the consumed tag.
        return FfiConverterTypeProxyConfig.INSTANCE.Read(stream);
    }

    public override int AllocationSize(ProxyConfig? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeProxyConfig.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(ProxyConfig? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeProxyConfig.INSTANCE.Write(value, stream);
        }
    }
}




/// <summary>
/// Optional RecoveryFunding converter. Null and present values differ only in the first byte and in
/// whether a payload follows it.
/// </summary>
internal class FfiConverterOptionalTypeRecoveryFunding: FfiConverterRustBuffer<RecoveryFunding?> {
    public static FfiConverterOptionalTypeRecoveryFunding INSTANCE = new FfiConverterOptionalTypeRecoveryFunding();

    public override RecoveryFunding? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeRecoveryFunding.INSTANCE.Read(stream);
    }

    public override int AllocationSize(RecoveryFunding? value) {
        if (value == null) {
            return 1;
        } else {
            // Adds the one tag byte to the RecoveryFunding payload size. For example, 16 becomes
            // 17.
            return 1 + FfiConverterTypeRecoveryFunding.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(RecoveryFunding? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeRecoveryFunding.INSTANCE.Write(value, stream);
        }
    }
}




/// <summary>
/// Converter for optional SparkConfig, with the payload delegated to FfiConverterTypeSparkConfig.
/// </summary>
internal class FfiConverterOptionalTypeSparkConfig: FfiConverterRustBuffer<SparkConfig?> {
    public static FfiConverterOptionalTypeSparkConfig INSTANCE = new FfiConverterOptionalTypeSparkConfig();

    public override SparkConfig? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeSparkConfig.INSTANCE.Read(stream);
    }

    public override int AllocationSize(SparkConfig? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeSparkConfig.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(SparkConfig? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            // Tag 1 here pairs with the nonzero check in Read, which is what sends decoding on to
            // the inner converter.
            stream.WriteByte(1);
            FfiConverterTypeSparkConfig.INSTANCE.Write(value, stream);
        }
    }
}




/// <summary>
/// Optional SparkHtlcDetails converter, following the same tag rules as every class above it.
/// </summary>
internal class FfiConverterOptionalTypeSparkHtlcDetails: FfiConverterRustBuffer<SparkHtlcDetails?> {
    public static FfiConverterOptionalTypeSparkHtlcDetails INSTANCE = new FfiConverterOptionalTypeSparkHtlcDetails();

    public override SparkHtlcDetails? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        // Reads the HTLC details that follow a nonzero tag.
        return FfiConverterTypeSparkHtlcDetails.INSTANCE.Read(stream);
    }

    public override int AllocationSize(SparkHtlcDetails? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterTypeSparkHtlcDetails.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(SparkHtlcDetails? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            // Delegates the payload once the presence tag is written, so the encoded value ends
            // where the inner converter's output ends.
            FfiConverterTypeSparkHtlcDetails.INSTANCE.Write(value, stream);
        }
    }
}
