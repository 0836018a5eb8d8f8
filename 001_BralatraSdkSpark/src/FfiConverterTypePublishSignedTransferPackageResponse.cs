/*
 * Converts the three-case PublishSignedTransferPackageResponse to and from a big-endian byte
 * stream for the foreign-function boundary. Each value is a four-byte integer tag (1 swap
 * completed, 2 one payment, 3 a payment sequence) followed by its payload, which the Payment
 * converters handle. AllocationSize must count exactly the bytes Write emits, and Read must use
 * the same tag numbering, or buffers are sized wrongly or parsed out of step.
 */
using System;

namespace Bralatra.Sdk.Spark
{


    internal class FfiConverterTypePublishSignedTransferPackageResponse : FfiConverterRustBuffer<PublishSignedTransferPackageResponse>
    {
        /// <summary>
        /// Single shared instance that other converters call rather than constructing their own.
        /// </summary>
        public static FfiConverterRustBuffer<PublishSignedTransferPackageResponse> INSTANCE = new FfiConverterTypePublishSignedTransferPackageResponse();
        public override PublishSignedTransferPackageResponse Read(BigEndianStream stream)
        {
            // The tag comes first because it decides which payload follows; reading payload bytes
            // before it would misalign the stream.
            var value = stream.ReadInt();
            switch (value)
            {
                case 1:
                    return new PublishSignedTransferPackageResponse.SwapCompleted();
                case 2:
                    return new PublishSignedTransferPackageResponse.PaymentSent(
                        FfiConverterTypePayment.INSTANCE.Read(stream)
                        );
                case 3:
                    return new PublishSignedTransferPackageResponse.PaymentsSent(
                        FfiConverterSequenceTypePayment.INSTANCE.Read(stream)
                        );
                // Any unknown tag, such as 0 or 4, throws instead of guessing a variant.
                default:
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePublishSignedTransferPackageResponse.Read()", value));
            }
        }

        public override int AllocationSize(PublishSignedTransferPackageResponse value)
        {
            switch (value)
            {
                case PublishSignedTransferPackageResponse.SwapCompleted:
                    // A swap completion carries no payload, so only the four-byte tag is counted.
                    return 4;

                case PublishSignedTransferPackageResponse.PaymentSent paymentSent:
                    // For example, if the Payment converter reports 20 bytes, the total is 4 + 20
                    // = 24.
                    return 4
                        + FfiConverterTypePayment.INSTANCE.AllocationSize(paymentSent.payment);

                case PublishSignedTransferPackageResponse.PaymentsSent paymentsSent:
                    return 4
                        + FfiConverterSequenceTypePayment.INSTANCE.AllocationSize(paymentsSent.payments);

                default:
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePublishSignedTransferPackageResponse.AllocationSize()", value));
            }
        }

        public override void Write(PublishSignedTransferPackageResponse value, BigEndianStream stream)
        {
            switch (value)
            {
                case PublishSignedTransferPackageResponse.SwapCompleted:
                    stream.WriteInt(1);
                    break;
                case PublishSignedTransferPackageResponse.PaymentSent paymentSentValue:
                    // The tag is written before the payload so Read can pick the variant.
                    stream.WriteInt(2);
                    FfiConverterTypePayment.INSTANCE.Write(paymentSentValue.payment, stream);
                    break;
                case PublishSignedTransferPackageResponse.PaymentsSent paymentsSentValue:
                    stream.WriteInt(3);
                    FfiConverterSequenceTypePayment.INSTANCE.Write(paymentsSentValue.payments, stream);
                    break;
                default:
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePublishSignedTransferPackageResponse.Write()", value));
            }
        }
    }




}
