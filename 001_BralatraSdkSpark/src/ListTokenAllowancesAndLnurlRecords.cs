/*
 * Defines the request and response records for listing token allowances, plus two LNURL records,
 * together with one converter per record that turns it into bytes on a BigEndianStream and back.
 * Each converter keeps Read, AllocationSize and Write in step by handling the same fields in the
 * same order, each field through its own type's converter. The static INSTANCE field gives each
 * converter one shared object, and the methods shown keep no per-call state in it.
 */
namespace Bralatra.Sdk.Spark {
    /// <summary>
    /// Only role is required; the other five parameters default to null and are encoded through the
    /// optional converters.
    /// </summary>
    public record ListTokenAllowancesRequest(TokenAllowanceRole role, string? counterpartyAddress = default, string? tokenIdentifier = default, bool? includeInactive = default, uint? offset = default, uint? limit = default);
    class FfiConverterTypeListTokenAllowancesRequest: FfiConverterRustBuffer<ListTokenAllowancesRequest> {
        public static FfiConverterTypeListTokenAllowancesRequest INSTANCE = new FfiConverterTypeListTokenAllowancesRequest();

        /// <summary>
        /// Fields are read in the order role, counterpartyAddress, tokenIdentifier,
        /// includeInactive, offset, limit, which must match Write exactly; the two strings and the
        /// two uint values share converters, so swapping either pair would still decode but would
        /// exchange their values.
        /// </summary>
        public override ListTokenAllowancesRequest Read(BigEndianStream stream) {
            return new ListTokenAllowancesRequest(FfiConverterTypeTokenAllowanceRole.INSTANCE.Read(stream), FfiConverterOptionalString.INSTANCE.Read(stream), FfiConverterOptionalString.INSTANCE.Read(stream), FfiConverterOptionalBoolean.INSTANCE.Read(stream), FfiConverterOptionalUInt32.INSTANCE.Read(stream), FfiConverterOptionalUInt32.INSTANCE.Read(stream));
        }

        /// <summary>
        /// The size is the sum of the six field sizes, so a field added to the record must appear
        /// here as well as in Read and Write.
        /// </summary>
        public override int AllocationSize(ListTokenAllowancesRequest value) {
            return FfiConverterTypeTokenAllowanceRole.INSTANCE.AllocationSize(value.role) + FfiConverterOptionalString.INSTANCE.AllocationSize(value.counterpartyAddress) + FfiConverterOptionalString.INSTANCE.AllocationSize(value.tokenIdentifier) + FfiConverterOptionalBoolean.INSTANCE.AllocationSize(value.includeInactive) + FfiConverterOptionalUInt32.INSTANCE.AllocationSize(value.offset) + FfiConverterOptionalUInt32.INSTANCE.AllocationSize(value.limit);
        }

        public override void Write(ListTokenAllowancesRequest value, BigEndianStream stream) {
            FfiConverterTypeTokenAllowanceRole.INSTANCE.Write(value.role, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.counterpartyAddress, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.tokenIdentifier, stream);
            FfiConverterOptionalBoolean.INSTANCE.Write(value.includeInactive, stream);
            FfiConverterOptionalUInt32.INSTANCE.Write(value.offset, stream);
            FfiConverterOptionalUInt32.INSTANCE.Write(value.limit, stream);
        }
    }
    public record ListTokenAllowancesResponse(TokenAllowance[] allowances);
    class FfiConverterTypeListTokenAllowancesResponse: FfiConverterRustBuffer<ListTokenAllowancesResponse> {
        public static FfiConverterTypeListTokenAllowancesResponse INSTANCE = new FfiConverterTypeListTokenAllowancesResponse();

        /// <summary>
        /// The response holds only the allowances array, so its bytes are exactly those of the
        /// sequence converter.
        /// </summary>
        public override ListTokenAllowancesResponse Read(BigEndianStream stream) {
            return new ListTokenAllowancesResponse(FfiConverterSequenceTypeTokenAllowance.INSTANCE.Read(stream));
        }

        public override int AllocationSize(ListTokenAllowancesResponse value) {
            return FfiConverterSequenceTypeTokenAllowance.INSTANCE.AllocationSize(value.allowances);
        }

        public override void Write(ListTokenAllowancesResponse value, BigEndianStream stream) {
            FfiConverterSequenceTypeTokenAllowance.INSTANCE.Write(value.allowances, stream);
        }
    }
    public record LnurlErrorDetails(string reason);
    class FfiConverterTypeLnurlErrorDetails: FfiConverterRustBuffer<LnurlErrorDetails> {
        public static FfiConverterTypeLnurlErrorDetails INSTANCE = new FfiConverterTypeLnurlErrorDetails();

        /// <summary>
        /// The record has one required string field, so its encoding is just that string.
        /// </summary>
        public override LnurlErrorDetails Read(BigEndianStream stream) {
            return new LnurlErrorDetails(FfiConverterString.INSTANCE.Read(stream));
        }

        public override int AllocationSize(LnurlErrorDetails value) {
            return FfiConverterString.INSTANCE.AllocationSize(value.reason);
        }

        public override void Write(LnurlErrorDetails value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.reason, stream);
        }
    }
    public record LnurlInfo(string url, string bech32);
    class FfiConverterTypeLnurlInfo: FfiConverterRustBuffer<LnurlInfo> {
        public static FfiConverterTypeLnurlInfo INSTANCE = new FfiConverterTypeLnurlInfo();

        /// <summary>
        /// url is read before bech32; both are plain strings, so reading them in a different order
        /// than Write would not fail but would swap them.
        /// </summary>
        public override LnurlInfo Read(BigEndianStream stream) {
            return new LnurlInfo(FfiConverterString.INSTANCE.Read(stream), FfiConverterString.INSTANCE.Read(stream));
        }

        public override int AllocationSize(LnurlInfo value) {
            return FfiConverterString.INSTANCE.AllocationSize(value.url) + FfiConverterString.INSTANCE.AllocationSize(value.bech32);
        }

        public override void Write(LnurlInfo value, BigEndianStream stream) {
            // Write order matches Read: url first, then bech32.
            FfiConverterString.INSTANCE.Write(value.url, stream);
            FfiConverterString.INSTANCE.Write(value.bech32, stream);
        }
    }
}
