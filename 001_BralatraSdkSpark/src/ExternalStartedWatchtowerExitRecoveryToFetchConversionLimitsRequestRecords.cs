using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Bralatra.Sdk.Spark {
    /// <summary>
    /// Watchtower-started (<c>external-started</c>) leaf recovery material.
    /// 
    /// The SDK supplies only the material that requires the user's leaf
    /// signing key: <c>signing_public_key</c>, <c>nonce_commitment</c>, and
    /// <c>user_signature</c>.
    /// </summary>
    public record ExternalStartedWatchtowerExitRecovery (
        /// <summary>
        /// Public key matching the key the <c>nonce_commitment</c> and
        /// <c>user_signature</c> were derived under.
        /// </summary>
        byte[] signingPublicKey,
        /// <summary>
        /// User-side nonce commitments.
        /// </summary>
        ExternalFrostCommitments nonceCommitment,
        /// <summary>
        /// The user's signature.
        /// </summary>
        EcdsaSignatureBytes userSignature
    );

    /// <summary>
    /// Fields are written back to back in declaration order, so position alone tells the reader
    /// which field comes next. All three methods must keep signingPublicKey, nonceCommitment,
    /// userSignature in that order.
    /// </summary>
    internal class FfiConverterTypeExternalStartedWatchtowerExitRecovery: FfiConverterRustBuffer<ExternalStartedWatchtowerExitRecovery> {
        public override ExternalStartedWatchtowerExitRecovery Read(BigEndianStream stream) {
            // C# evaluates constructor arguments left to right, so each Read here takes its field
            // from the stream in the same order Write puts it there.
            return new ExternalStartedWatchtowerExitRecovery(
                FfiConverterByteArray.INSTANCE.Read(stream),
                FfiConverterTypeExternalFrostCommitments.INSTANCE.Read(stream),
                FfiConverterTypeEcdsaSignatureBytes.INSTANCE.Read(stream)
                );
        }

        /// <summary>
        /// This must equal the exact number of bytes Write emits, because the sum is used to size
        /// the buffer before writing.
        /// </summary>
        public override int AllocationSize(ExternalStartedWatchtowerExitRecovery value) {
            return FfiConverterByteArray.INSTANCE.AllocationSize(value.signingPublicKey) +
                FfiConverterTypeExternalFrostCommitments.INSTANCE.AllocationSize(value.nonceCommitment) +
                FfiConverterTypeEcdsaSignatureBytes.INSTANCE.AllocationSize(value.userSignature);
        }

        /// <summary>
        /// The order must match Read and AllocationSize, or the next reader gets the wrong field.
        /// </summary>
        public override void Write(ExternalStartedWatchtowerExitRecovery value, BigEndianStream stream) {
            FfiConverterByteArray.INSTANCE.Write(value.signingPublicKey, stream);
            FfiConverterTypeExternalFrostCommitments.INSTANCE.Write(value.nonceCommitment, stream);
            FfiConverterTypeEcdsaSignatureBytes.INSTANCE.Write(value.userSignature, stream);
        }
        /// <summary>
        /// One shared stateless instance, used by any converter that nests this record.
        /// </summary>
        public static FfiConverterTypeExternalStartedWatchtowerExitRecovery INSTANCE = new FfiConverterTypeExternalStartedWatchtowerExitRecovery();
    }
}

namespace Bralatra.Sdk.Spark {
    /// <summary>
    /// Caller-owned replacement leaf produced by an <c>ExternalSigner</c> for
    /// one leaf of a timelocked transfer package.
    /// </summary>
    public record ExternalTransferLeafInput (
        /// <summary>
        /// Original tree node ID for this leaf.
        /// </summary>
        ExternalTreeNodeId nodeId,
        /// <summary>
        /// Caller-supplied replacement leaf ID.
        /// </summary>
        ExternalTreeNodeId newLeafId,
        /// <summary>
        /// Caller-supplied public material for the replacement leaf.
        /// </summary>
        ExternalLeafSigningKey signingKey
    );

    /// <summary>
    /// nodeId and newLeafId share a type and a converter, so swapping them in one method still
    /// compiles and round-trips, with the original and replacement ids silently exchanged.
    /// </summary>
    internal class FfiConverterTypeExternalTransferLeafInput: FfiConverterRustBuffer<ExternalTransferLeafInput> {
        public override ExternalTransferLeafInput Read(BigEndianStream stream) {
            // The first read is the original nodeId and the second is the replacement newLeafId.
            return new ExternalTransferLeafInput(
                FfiConverterTypeExternalTreeNodeId.INSTANCE.Read(stream),
                FfiConverterTypeExternalTreeNodeId.INSTANCE.Read(stream),
                FfiConverterTypeExternalLeafSigningKey.INSTANCE.Read(stream)
                );
        }

        public override int AllocationSize(ExternalTransferLeafInput value) {
            return FfiConverterTypeExternalTreeNodeId.INSTANCE.AllocationSize(value.nodeId) +
                FfiConverterTypeExternalTreeNodeId.INSTANCE.AllocationSize(value.newLeafId) +
                FfiConverterTypeExternalLeafSigningKey.INSTANCE.AllocationSize(value.signingKey);
        }

        public override void Write(ExternalTransferLeafInput value, BigEndianStream stream) {
            FfiConverterTypeExternalTreeNodeId.INSTANCE.Write(value.nodeId, stream);
            FfiConverterTypeExternalTreeNodeId.INSTANCE.Write(value.newLeafId, stream);
            FfiConverterTypeExternalLeafSigningKey.INSTANCE.Write(value.signingKey, stream);
        }
        public static FfiConverterTypeExternalTransferLeafInput INSTANCE = new FfiConverterTypeExternalTransferLeafInput();
    }
}

namespace Bralatra.Sdk.Spark {
    /// <summary>
    /// Caller-supplied opaque tree node ID.
    /// 
    /// The SDK treats this value as an opaque string.
    /// </summary>
    public record ExternalTreeNodeId (
        /// <summary>
        /// The string representation of the tree node ID.
        /// </summary>
        string id
    );

    /// <summary>
    /// Holds a single string, so the wire form is exactly that of the bare string and the record
    /// adds no bytes of its own.
    /// </summary>
    internal class FfiConverterTypeExternalTreeNodeId: FfiConverterRustBuffer<ExternalTreeNodeId> {
        public override ExternalTreeNodeId Read(BigEndianStream stream) {
            return new ExternalTreeNodeId(
                FfiConverterString.INSTANCE.Read(stream)
                );
        }

        public override int AllocationSize(ExternalTreeNodeId value) {
            return FfiConverterString.INSTANCE.AllocationSize(value.id);
        }

        public override void Write(ExternalTreeNodeId value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.id, stream);
        }
        public static FfiConverterTypeExternalTreeNodeId INSTANCE = new FfiConverterTypeExternalTreeNodeId();
    }
}

namespace Bralatra.Sdk.Spark {
    /// <summary>
    /// Request to fetch quotes used when claiming an onchain bitcoin deposit,
    /// identified by the deposit's <c>(txid, vout)</c>.
    /// </summary>
    public record FetchClaimDepositQuoteRequest (
        /// Transaction id (hex) containing the deposit we want to claim
        string txid,
        /// Output index in the transaction containing the deposit to claim
        uint vout
    );

    /// <summary>
    /// Layout is the txid string followed by the 32-bit vout.
    /// </summary>
    internal class FfiConverterTypeFetchClaimDepositQuoteRequest: FfiConverterRustBuffer<FetchClaimDepositQuoteRequest> {
        public override FetchClaimDepositQuoteRequest Read(BigEndianStream stream) {
            return new FetchClaimDepositQuoteRequest(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterUInt32.INSTANCE.Read(stream)
                );
        }

        /// <summary>
        /// vout always adds a fixed 4 bytes, so only the txid length changes the total.
        /// </summary>
        public override int AllocationSize(FetchClaimDepositQuoteRequest value) {
            return FfiConverterString.INSTANCE.AllocationSize(value.txid) +
                FfiConverterUInt32.INSTANCE.AllocationSize(value.vout);
        }

        public override void Write(FetchClaimDepositQuoteRequest value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.txid, stream);
            FfiConverterUInt32.INSTANCE.Write(value.vout, stream);
        }
        public static FfiConverterTypeFetchClaimDepositQuoteRequest INSTANCE = new FfiConverterTypeFetchClaimDepositQuoteRequest();
    }
}

namespace Bralatra.Sdk.Spark {
    /// <summary>
    /// Response containing the instant and mature quotes for claiming a specific
    /// onchain bitcoin deposit.
    /// </summary>
    public record FetchClaimDepositQuoteResponse (
        /// Value of the deposit, in sats
        ulong amountSats,
        /// Number of confirmations of the deposit transaction
        uint confirmations,
        /// Instant claim quote, if available
        ClaimDepositQuote? instant,
        /// Mature claim quote
        ClaimDepositQuote mature
    );

    /// <summary>
    /// amountSats (8 bytes) and confirmations (4 bytes) form a fixed 12-byte prefix ahead of the
    /// two quotes.
    /// </summary>
    internal class FfiConverterTypeFetchClaimDepositQuoteResponse: FfiConverterRustBuffer<FetchClaimDepositQuoteResponse> {
        public override FetchClaimDepositQuoteResponse Read(BigEndianStream stream) {
            // The optional instant quote comes before the required mature quote, and Read must
            // take them in that order.
            return new FetchClaimDepositQuoteResponse(
                FfiConverterUInt64.INSTANCE.Read(stream),
                FfiConverterUInt32.INSTANCE.Read(stream),
                FfiConverterOptionalTypeClaimDepositQuote.INSTANCE.Read(stream),
                FfiConverterTypeClaimDepositQuote.INSTANCE.Read(stream)
                );
        }

        public override int AllocationSize(FetchClaimDepositQuoteResponse value) {
            return FfiConverterUInt64.INSTANCE.AllocationSize(value.amountSats) +
                FfiConverterUInt32.INSTANCE.AllocationSize(value.confirmations) +
                FfiConverterOptionalTypeClaimDepositQuote.INSTANCE.AllocationSize(value.instant) +
                FfiConverterTypeClaimDepositQuote.INSTANCE.AllocationSize(value.mature);
        }

        public override void Write(FetchClaimDepositQuoteResponse value, BigEndianStream stream) {
            FfiConverterUInt64.INSTANCE.Write(value.amountSats, stream);
            FfiConverterUInt32.INSTANCE.Write(value.confirmations, stream);
            // instant may be null, so it goes through the optional converter. The plain quote
            // converter is only for mature, which is never optional here.
            FfiConverterOptionalTypeClaimDepositQuote.INSTANCE.Write(value.instant, stream);
            FfiConverterTypeClaimDepositQuote.INSTANCE.Write(value.mature, stream);
        }
        public static FfiConverterTypeFetchClaimDepositQuoteResponse INSTANCE = new FfiConverterTypeFetchClaimDepositQuoteResponse();
    }
}

namespace Bralatra.Sdk.Spark {
    /// <summary>
    /// Request structure for <c>Sdk::fetch_conversion_limits</c>.
    /// Specifies the conversion direction and optional token identifier
    /// used to retrieve applicable conversion limits.
    /// </summary>
    public record FetchConversionLimitsRequest (
        /// <summary>
        /// Conversion direction. Required.
        /// </summary>
        ConversionType conversionType,
        /// <summary>
        /// Optional token identifier for token-specific minimums.
        /// </summary>
        string? tokenIdentifier = null
    );

    /// <summary>
    /// tokenIdentifier defaults to null in the record, but the optional field is always present on
    /// the wire, and Read passes it by position.
    /// </summary>
    internal class FfiConverterTypeFetchConversionLimitsRequest: FfiConverterRustBuffer<FetchConversionLimitsRequest> {
        public override FetchConversionLimitsRequest Read(BigEndianStream stream) {
            return new FetchConversionLimitsRequest(
                FfiConverterTypeConversionType.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream)
                );
        }

        public override int AllocationSize(FetchConversionLimitsRequest value) {
            return FfiConverterTypeConversionType.INSTANCE.AllocationSize(value.conversionType) +
                FfiConverterOptionalString.INSTANCE.AllocationSize(value.tokenIdentifier);
        }

        public override void Write(FetchConversionLimitsRequest value, BigEndianStream stream) {
            FfiConverterTypeConversionType.INSTANCE.Write(value.conversionType, stream);
            // A null tokenIdentifier goes through the optional converter too, so the field is
            // written whether or not a token is given.
            FfiConverterOptionalString.INSTANCE.Write(value.tokenIdentifier, stream);
        }
        public static FfiConverterTypeFetchConversionLimitsRequest INSTANCE = new FfiConverterTypeFetchConversionLimitsRequest();
    }
}
