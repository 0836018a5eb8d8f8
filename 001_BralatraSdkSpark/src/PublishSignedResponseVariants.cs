/*
 * Converts the LNURL-pay publish result to and from a big-endian byte stream as a 4-byte variant
 * tag, followed by the nested LnurlPayResponse only when the tag is 2. Read, AllocationSize and
 * Write all switch over the same two variants, so their tags and byte counts must stay in step.
 * The transfer-package result is declared here as a record hierarchy with three variants.
 */
using System;
namespace Bralatra.Sdk.Spark {
/**
* The response from [`BralatraSdk::publish_signed_lnurl_pay`].
*/

public record PublishSignedLnurlPayResponse {
    /// <summary>
    /// The swap was completed successfully.
    /// </summary>
    public record SwapCompleted: PublishSignedLnurlPayResponse {}
    /// <summary>
    /// The LNURL-pay has been completed successfully, sending the payment.
    /// </summary>
    public record PaymentSent(
        LnurlPayResponse response
    ): PublishSignedLnurlPayResponse {}
}

class FfiConverterTypePublishSignedLnurlPayResponse: FfiConverterRustBuffer<PublishSignedLnurlPayResponse> {
    /// <summary>
    /// A single shared converter instance, reused wherever this response type is nested in other
    /// values.
    /// </summary>
    public static FfiConverterRustBuffer<PublishSignedLnurlPayResponse> INSTANCE = new FfiConverterTypePublishSignedLnurlPayResponse();

    public override PublishSignedLnurlPayResponse Read(BigEndianStream stream) {
        // The tag is read first, and the stream must be positioned at the start of this value.
        var value = stream.ReadInt();
        switch(value) {
            case 1: {
                return new PublishSignedLnurlPayResponse.SwapCompleted();
            }
            case 2: {
                // The nested response is read from the same stream, immediately after the tag.
                return new PublishSignedLnurlPayResponse.PaymentSent(
                    FfiConverterTypeLnurlPayResponse.INSTANCE.Read(stream)
                );
            }
            default:
                // Any tag other than 1 or 2, such as 0 or 3, means the bytes do not follow this
                // layout.
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePublishSignedLnurlPayResponse.Read()", value));
        }
    }

    public override int AllocationSize(PublishSignedLnurlPayResponse value) {
        switch(value) {
            case PublishSignedLnurlPayResponse.SwapCompleted variant_value: {
                // Only the tag is counted, because SwapCompleted carries no data.
                return 4;
            }
            case PublishSignedLnurlPayResponse.PaymentSent variant_value: {
                // For example, if the nested response needs 20 bytes, the total is 4 + 20 = 24.
                return 4
                    + FfiConverterTypeLnurlPayResponse.INSTANCE.AllocationSize(variant_value.response);
            }
            // Reached for null or for any subtype not listed above.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePublishSignedLnurlPayResponse.AllocationSize()", value));
        }
    }

    public override void Write(PublishSignedLnurlPayResponse value, BigEndianStream stream) {
        switch(value) {
            case PublishSignedLnurlPayResponse.SwapCompleted variant_value: {
                // These tag numbers must match the cases in Read.
                stream.WriteInt(1);
                break;
            }
            case PublishSignedLnurlPayResponse.PaymentSent variant_value: {
                stream.WriteInt(2);
                // The payload is written right after the tag, in the order Read expects.
                FfiConverterTypeLnurlPayResponse.INSTANCE.Write(variant_value.response, stream);
                break;
            }
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePublishSignedLnurlPayResponse.Write()", value));
        }
    }
}



/**
* The response from [`BralatraSdk::publish_signed_transfer_package`].
*/

public record PublishSignedTransferPackageResponse {
    /// <summary>
    /// The swap was completed successfully.
    /// </summary>
    public record SwapCompleted: PublishSignedTransferPackageResponse {}
    /// <summary>
    /// The signed transfer was returned as a payment.
    /// </summary>
    public record PaymentSent(
        Payment payment
    ): PublishSignedTransferPackageResponse {}
    /// <summary>
    /// The signed transfer was returned as several payments.
    /// </summary>
    public record PaymentsSent(
        Payment[] payments
    ): PublishSignedTransferPackageResponse {}
}



}
