/*
 * Declares the records passed to and from the native library and, for most of them, the converters
 * that serialize them into a shared buffer. Each converter reads and writes a record's fields in
 * declaration order by delegating to field converters. Its AllocationSize must equal exactly the
 * bytes Write emits, because the buffer is sized from that value before writing. Records with no
 * fields have converters that read and write nothing, so they take zero bytes between their
 * neighbours.
 */
using System;

namespace Bralatra.Sdk.Spark;

#nullable enable

// Records whose converters already exist; the fields are the ones those converters read and write.
public record ExitChainState(
    ConfirmedExitNode[] confirmedNodes,
    ExitRefund[] refunds,
    string[] stoppedLeafIds,
    string[] unverifiedNodeIds,
    string[] unverifiableConfirmedNodeIds
);

public record CreateTokenAllowanceResponse(
    TokenAllowance allowance
);

/// <summary>
/// With nullable annotations on, label and preferImmediatelyAvailableCredentials may be null, while
/// publishLabel and allowCredentials are expected to be set.
/// </summary>
public record SetupWalletRequest(
    string? label,
    bool publishLabel,
    byte[][] allowCredentials,
    bool? preferImmediatelyAvailableCredentials
);

/// <summary>
/// One byte array, like its siblings RecoverableEcdsaSignatureBytes and SchnorrSignatureBytes.
/// </summary>
public record EcdsaSignatureBytes(
    byte[] bytes
);

/// <summary>
/// The wire form is the array alone, a 4-byte length followed by the bytes, so a 3-byte array takes
/// 7 bytes.
/// </summary>
internal class FfiConverterTypeEcdsaSignatureBytes: FfiConverterRustBuffer<EcdsaSignatureBytes> {
    /// <summary>
    /// One shared instance; the converter holds no state, so other converters reuse it through
    /// INSTANCE.
    /// </summary>
    public static FfiConverterTypeEcdsaSignatureBytes INSTANCE = new FfiConverterTypeEcdsaSignatureBytes();

    /// <summary>
    /// Consumes exactly what Write emitted: the length prefix first, then that many bytes.
    /// </summary>
    public override EcdsaSignatureBytes Read(BigEndianStream stream) {
        return new EcdsaSignatureBytes(
            bytes: FfiConverterByteArray.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// bytes must not be null, because the byte-array converter reads its Length without a check.
    /// </summary>
    public override int AllocationSize(EcdsaSignatureBytes value) {
        return (
            FfiConverterByteArray.INSTANCE.AllocationSize(value.bytes)
        );
    }

    public override void Write(EcdsaSignatureBytes value, BigEndianStream stream) {
        FfiConverterByteArray.INSTANCE.Write(value.bytes, stream);
    }
}

/// <summary>
/// The relying party whose credential is asked, and the salts: one seed is derived per salt.
/// </summary>
public record DeriveSeedsRequest(
    string rpId,
    string[] salts
);

/// <summary>
/// The wire order is rpId, then salts; Read, Write and AllocationSize must all keep it, or the
/// reader would take salt bytes as the string's length.
/// </summary>
internal class FfiConverterTypeDeriveSeedsRequest: FfiConverterRustBuffer<DeriveSeedsRequest> {
    public static FfiConverterTypeDeriveSeedsRequest INSTANCE = new FfiConverterTypeDeriveSeedsRequest();

    public override DeriveSeedsRequest Read(BigEndianStream stream) {
        return new DeriveSeedsRequest(
            rpId: FfiConverterString.INSTANCE.Read(stream),
            salts: FfiConverterSequenceString.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Example: rpId "ab" with salts ["x", "yz"] gives (4 + 2) + (4 + (4 + 1) + (4 + 2)) = 21
    /// bytes.
    /// </summary>
    public override int AllocationSize(DeriveSeedsRequest value) {
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.rpId) +
            FfiConverterSequenceString.INSTANCE.AllocationSize(value.salts)
        );
    }

    /// <summary>
    /// Written in the order Read expects; both fields carry their own length prefixes, so no
    /// separator is needed between them.
    /// </summary>
    public override void Write(DeriveSeedsRequest value, BigEndianStream stream) {
        FfiConverterString.INSTANCE.Write(value.rpId, stream);
        FfiConverterSequenceString.INSTANCE.Write(value.salts, stream);
    }
}

/// <summary>
/// One 32-byte seed per salt of the request, in the same order.
/// </summary>
public record DeriveSeedsOutput(
    byte[][] seeds
);

/// <summary>
/// The record has a single field, the sequence of seeds, so its encoding is the same as that of the
/// bare sequence.
/// </summary>
internal class FfiConverterTypeDeriveSeedsOutput: FfiConverterRustBuffer<DeriveSeedsOutput> {
    public static FfiConverterTypeDeriveSeedsOutput INSTANCE = new FfiConverterTypeDeriveSeedsOutput();

    /// <summary>
    /// The number of seeds comes from the buffer, and nothing here checks that it equals the number
    /// of salts sent.
    /// </summary>
    public override DeriveSeedsOutput Read(BigEndianStream stream) {
        return new DeriveSeedsOutput(
            seeds: FfiConverterSequenceByteArray.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(DeriveSeedsOutput value) {
        return (
            FfiConverterSequenceByteArray.INSTANCE.AllocationSize(value.seeds)
        );
    }

    /// <summary>
    /// Delegates wholly to the sequence converter, so the layout is whatever that converter writes
    /// for an array of byte arrays.
    /// </summary>
    public override void Write(DeriveSeedsOutput value, BigEndianStream stream) {
        FfiConverterSequenceByteArray.INSTANCE.Write(value.seeds, stream);
    }
}

/// <summary>
/// The new credential's id (raw bytes) and one PRF seed per salt, in the salts' order.
/// </summary>
public record CreatePasskeyOutput(
    byte[] credentialId,
    byte[][] seeds
);

/// <summary>
/// credentialId comes first and is length-prefixed, so the seeds sequence starts right after its
/// last byte.
/// </summary>
internal class FfiConverterTypeCreatePasskeyOutput: FfiConverterRustBuffer<CreatePasskeyOutput> {
    public static FfiConverterTypeCreatePasskeyOutput INSTANCE = new FfiConverterTypeCreatePasskeyOutput();

    public override CreatePasskeyOutput Read(BigEndianStream stream) {
        return new CreatePasskeyOutput(
            credentialId: FfiConverterByteArray.INSTANCE.Read(stream),
            seeds: FfiConverterSequenceByteArray.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The sum of the two field sizes; an empty credentialId still costs its 4-byte length.
    /// </summary>
    public override int AllocationSize(CreatePasskeyOutput value) {
        return (
            FfiConverterByteArray.INSTANCE.AllocationSize(value.credentialId) +
            FfiConverterSequenceByteArray.INSTANCE.AllocationSize(value.seeds)
        );
    }

    /// <summary>
    /// Same order as Read: the id bytes, then the seeds.
    /// </summary>
    public override void Write(CreatePasskeyOutput value, BigEndianStream stream) {
        FfiConverterByteArray.INSTANCE.Write(value.credentialId, stream);
        FfiConverterSequenceByteArray.INSTANCE.Write(value.seeds, stream);
    }
}

// Records that no caller gives a field: they take no bytes on the wire.

public record AssetFilter();

/// <summary>
/// Read returns a new empty record without touching the stream, and Write emits nothing; a field of
/// this type placed between two others leaves them adjacent on the wire.
/// </summary>
internal class FfiConverterTypeAssetFilter: FfiConverterRustBuffer<AssetFilter> {
    public static FfiConverterTypeAssetFilter INSTANCE = new FfiConverterTypeAssetFilter();
    public override AssetFilter Read(BigEndianStream stream) => new AssetFilter();
    public override int AllocationSize(AssetFilter value) => 0;
    public override void Write(AssetFilter value, BigEndianStream stream) { }
}

/// <summary>
/// network is required, while the fee and stable-balance settings are nullable and go through their
/// Optional converters.
/// </summary>
public record Config(Network network, MaxOnchainFee? maxDepositClaimFee, StableBalanceConfig? stableBalanceConfig);

internal class FfiConverterTypeConfig: FfiConverterRustBuffer<Config> {
    public static FfiConverterTypeConfig INSTANCE = new FfiConverterTypeConfig();
    /// <summary>
    /// Reads network, then the optional fee, then the optional stable-balance config, matching
    /// Write.
    /// </summary>
    public override Config Read(BigEndianStream stream) => new Config(FfiConverterTypeNetwork.INSTANCE.Read(stream),
        FfiConverterOptionalTypeMaxOnchainFee.INSTANCE.Read(stream), FfiConverterOptionalTypeStableBalanceConfig.INSTANCE.Read(stream));
    /// <summary>
    /// The network is counted as a fixed 4 bytes, so this sum matches Write only while
    /// FfiConverterTypeNetwork writes exactly 4 bytes; change the two together.
    /// </summary>
    public override int AllocationSize(Config value) => 4 + FfiConverterOptionalTypeMaxOnchainFee.INSTANCE.AllocationSize(value.maxDepositClaimFee) +
        FfiConverterOptionalTypeStableBalanceConfig.INSTANCE.AllocationSize(value.stableBalanceConfig);
    /// <summary>
    /// Fields go out in constructor order, which is also the order Read takes them in.
    /// </summary>
    public override void Write(Config value, BigEndianStream stream) {
        FfiConverterTypeNetwork.INSTANCE.Write(value.network, stream);
        FfiConverterOptionalTypeMaxOnchainFee.INSTANCE.Write(value.maxDepositClaimFee, stream);
        FfiConverterOptionalTypeStableBalanceConfig.INSTANCE.Write(value.stableBalanceConfig, stream);
    }
}

/// <summary>
/// Another fieldless record: it takes zero bytes, and each Read yields a new instance that is still
/// equal to any other, because records compare by value.
/// </summary>
public record ConversionEstimate();

internal class FfiConverterTypeConversionEstimate: FfiConverterRustBuffer<ConversionEstimate> {
    public static FfiConverterTypeConversionEstimate INSTANCE = new FfiConverterTypeConversionEstimate();
    public override ConversionEstimate Read(BigEndianStream stream) => new ConversionEstimate();
    public override int AllocationSize(ConversionEstimate value) => 0;
    public override void Write(ConversionEstimate value, BigEndianStream stream) { }
}

public record ConversionOptions();

internal class FfiConverterTypeConversionOptions: FfiConverterRustBuffer<ConversionOptions> {
    public static FfiConverterTypeConversionOptions INSTANCE = new FfiConverterTypeConversionOptions();
    public override ConversionOptions Read(BigEndianStream stream) => new ConversionOptions();
    public override int AllocationSize(ConversionOptions value) => 0;
    public override void Write(ConversionOptions value, BigEndianStream stream) { }
}

/// <summary>
/// This record and those below have no fields, so their converters only satisfy the converter
/// interface and move no data.
/// </summary>
public record CooperativeRecoveryFailure();

internal class FfiConverterTypeCooperativeRecoveryFailure: FfiConverterRustBuffer<CooperativeRecoveryFailure> {
    public static FfiConverterTypeCooperativeRecoveryFailure INSTANCE = new FfiConverterTypeCooperativeRecoveryFailure();
    public override CooperativeRecoveryFailure Read(BigEndianStream stream) => new CooperativeRecoveryFailure();
    public override int AllocationSize(CooperativeRecoveryFailure value) => 0;
    public override void Write(CooperativeRecoveryFailure value, BigEndianStream stream) { }
}

public record LnurlPayRequestDetails();

internal class FfiConverterTypeLnurlPayRequestDetails: FfiConverterRustBuffer<LnurlPayRequestDetails> {
    public static FfiConverterTypeLnurlPayRequestDetails INSTANCE = new FfiConverterTypeLnurlPayRequestDetails();
    public override LnurlPayRequestDetails Read(BigEndianStream stream) => new LnurlPayRequestDetails();
    public override int AllocationSize(LnurlPayRequestDetails value) => 0;
    public override void Write(LnurlPayRequestDetails value, BigEndianStream stream) { }
}

public record LnurlPayResponse();

internal class FfiConverterTypeLnurlPayResponse: FfiConverterRustBuffer<LnurlPayResponse> {
    public static FfiConverterTypeLnurlPayResponse INSTANCE = new FfiConverterTypeLnurlPayResponse();
    public override LnurlPayResponse Read(BigEndianStream stream) => new LnurlPayResponse();
    public override int AllocationSize(LnurlPayResponse value) => 0;
    public override void Write(LnurlPayResponse value, BigEndianStream stream) { }
}

public record MoonpayDelivery();

internal class FfiConverterTypeMoonpayDelivery: FfiConverterRustBuffer<MoonpayDelivery> {
    public static FfiConverterTypeMoonpayDelivery INSTANCE = new FfiConverterTypeMoonpayDelivery();
    public override MoonpayDelivery Read(BigEndianStream stream) => new MoonpayDelivery();
    public override int AllocationSize(MoonpayDelivery value) => 0;
    public override void Write(MoonpayDelivery value, BigEndianStream stream) { }
}

/// <summary>
/// Payment has no fields, so reading one yields no payment data; its zero size keeps the
/// surrounding fields aligned.
/// </summary>
public record Payment();

internal class FfiConverterTypePayment: FfiConverterRustBuffer<Payment> {
    public static FfiConverterTypePayment INSTANCE = new FfiConverterTypePayment();
    public override Payment Read(BigEndianStream stream) => new Payment();
    public override int AllocationSize(Payment value) => 0;
    public override void Write(Payment value, BigEndianStream stream) { }
}

public record PrepareLnurlPayResponse();

internal class FfiConverterTypePrepareLnurlPayResponse: FfiConverterRustBuffer<PrepareLnurlPayResponse> {
    public static FfiConverterTypePrepareLnurlPayResponse INSTANCE = new FfiConverterTypePrepareLnurlPayResponse();
    public override PrepareLnurlPayResponse Read(BigEndianStream stream) => new PrepareLnurlPayResponse();
    public override int AllocationSize(PrepareLnurlPayResponse value) => 0;
    public override void Write(PrepareLnurlPayResponse value, BigEndianStream stream) { }
}

public record PrepareSendPaymentResponse();

internal class FfiConverterTypePrepareSendPaymentResponse: FfiConverterRustBuffer<PrepareSendPaymentResponse> {
    public static FfiConverterTypePrepareSendPaymentResponse INSTANCE = new FfiConverterTypePrepareSendPaymentResponse();
    public override PrepareSendPaymentResponse Read(BigEndianStream stream) => new PrepareSendPaymentResponse();
    public override int AllocationSize(PrepareSendPaymentResponse value) => 0;
    public override void Write(PrepareSendPaymentResponse value, BigEndianStream stream) { }
}

/// <summary>
/// The one record in this group that carries a field: the mnemonic travels as a length-prefixed
/// UTF-8 string.
/// </summary>
public record Seed(string mnemonic);

internal class FfiConverterTypeSeed: FfiConverterRustBuffer<Seed> {
    public static FfiConverterTypeSeed INSTANCE = new FfiConverterTypeSeed();
    public override Seed Read(BigEndianStream stream) => new Seed(FfiConverterString.INSTANCE.Read(stream));
    /// <summary>
    /// Example: mnemonic "abc" takes 4 + 3 = 7 bytes; non-ASCII letters take more than one byte
    /// each, which the string converter's byte count accounts for.
    /// </summary>
    public override int AllocationSize(Seed value) => FfiConverterString.INSTANCE.AllocationSize(value.mnemonic);
    /// <summary>
    /// Delegates entirely to the string converter: a 4-byte length, then the bytes.
    /// </summary>
    public override void Write(Seed value, BigEndianStream stream) => FfiConverterString.INSTANCE.Write(value.mnemonic, stream);
}

public record SendOnchainFeeQuote();

internal class FfiConverterTypeSendOnchainFeeQuote: FfiConverterRustBuffer<SendOnchainFeeQuote> {
    public static FfiConverterTypeSendOnchainFeeQuote INSTANCE = new FfiConverterTypeSendOnchainFeeQuote();
    public override SendOnchainFeeQuote Read(BigEndianStream stream) => new SendOnchainFeeQuote();
    public override int AllocationSize(SendOnchainFeeQuote value) => 0;
    public override void Write(SendOnchainFeeQuote value, BigEndianStream stream) { }
}

public record SparkInvoiceDetails();

internal class FfiConverterTypeSparkInvoiceDetails: FfiConverterRustBuffer<SparkInvoiceDetails> {
    public static FfiConverterTypeSparkInvoiceDetails INSTANCE = new FfiConverterTypeSparkInvoiceDetails();
    public override SparkInvoiceDetails Read(BigEndianStream stream) => new SparkInvoiceDetails();
    public override int AllocationSize(SparkInvoiceDetails value) => 0;
    public override void Write(SparkInvoiceDetails value, BigEndianStream stream) { }
}

public record StorageBackend();

internal class FfiConverterTypeStorageBackend: FfiConverterRustBuffer<StorageBackend> {
    public static FfiConverterTypeStorageBackend INSTANCE = new FfiConverterTypeStorageBackend();
    public override StorageBackend Read(BigEndianStream stream) => new StorageBackend();
    public override int AllocationSize(StorageBackend value) => 0;
    public override void Write(StorageBackend value, BigEndianStream stream) { }
}

public record SuccessAction();

internal class FfiConverterTypeSuccessAction: FfiConverterRustBuffer<SuccessAction> {
    public static FfiConverterTypeSuccessAction INSTANCE = new FfiConverterTypeSuccessAction();
    public override SuccessAction Read(BigEndianStream stream) => new SuccessAction();
    public override int AllocationSize(SuccessAction value) => 0;
    public override void Write(SuccessAction value, BigEndianStream stream) { }
}

/// <summary>
/// Same zero-byte pattern; giving the record fields means Read, AllocationSize and Write must all
/// change together.
/// </summary>
public record UnilateralExitLeaf();

internal class FfiConverterTypeUnilateralExitLeaf: FfiConverterRustBuffer<UnilateralExitLeaf> {
    public static FfiConverterTypeUnilateralExitLeaf INSTANCE = new FfiConverterTypeUnilateralExitLeaf();
    public override UnilateralExitLeaf Read(BigEndianStream stream) => new UnilateralExitLeaf();
    public override int AllocationSize(UnilateralExitLeaf value) => 0;
    public override void Write(UnilateralExitLeaf value, BigEndianStream stream) { }
}

public record UnilateralExitResponse();

internal class FfiConverterTypeUnilateralExitResponse: FfiConverterRustBuffer<UnilateralExitResponse> {
    public static FfiConverterTypeUnilateralExitResponse INSTANCE = new FfiConverterTypeUnilateralExitResponse();
    public override UnilateralExitResponse Read(BigEndianStream stream) => new UnilateralExitResponse();
    public override int AllocationSize(UnilateralExitResponse value) => 0;
    public override void Write(UnilateralExitResponse value, BigEndianStream stream) { }
}
