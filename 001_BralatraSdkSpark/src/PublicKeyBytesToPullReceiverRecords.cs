/*
 * Converts a set of request and response records to and from a big-endian byte stream, with one
 * converter class for each record. Each converter builds its record in Read by decoding the fields
 * in declaration order and writes the same fields in the same order in Write. AllocationSize adds
 * up the size of each field. Each field is handed to another converter's shared INSTANCE, so
 * nested types such as SignedTransferPackage or Payment are handled by their own converters. No
 * field names, tags or separators are written, so the order of the calls alone defines the layout,
 * and Read and Write must stay in step.
 */
namespace Bralatra.Sdk.Spark {
    // PublicKeyBytes
    public record PublicKeyBytes (
        byte[] bytes
    ) {

    }
    /// <summary>
    /// A single-field record writes nothing of its own, so a PublicKeyBytes occupies exactly the
    /// bytes of its byte array and cannot be told apart from a plain byte array on the wire.
    /// </summary>
    class FfiConverterTypePublicKeyBytes: FfiConverterRustBuffer<PublicKeyBytes> {
        /// <summary>
        /// Shared instance used by other converters; the class has no instance fields, so one
        /// object serves every call.
        /// </summary>
        public static FfiConverterTypePublicKeyBytes INSTANCE = new FfiConverterTypePublicKeyBytes();

        public override PublicKeyBytes Read(BigEndianStream stream) {
            return new PublicKeyBytes(
                FfiConverterByteArray.INSTANCE.Read(stream)
            );
        }

        /// <summary>
        /// Returns the byte array converter's size unchanged, because Write adds no bytes around
        /// the array.
        /// </summary>
        public override int AllocationSize(PublicKeyBytes value) {
            return 
            FfiConverterByteArray.INSTANCE.AllocationSize(value.bytes);
        }

        public override void Write(PublicKeyBytes value, BigEndianStream stream) {
            FfiConverterByteArray.INSTANCE.Write(value.bytes, stream);
        }
    }


    // PublishSignedLnurlPayPackageRequest
    public record PublishSignedLnurlPayPackageRequest (
        SignedTransferPackage signedPackage
    ) {

    }
    /// <summary>
    /// Each of this converter and the two below wraps one SignedTransferPackage and writes only
    /// that package. The three requests therefore encode identically, and only the converter the
    /// caller picks decides which record type comes back from Read.
    /// </summary>
    class FfiConverterTypePublishSignedLnurlPayPackageRequest: FfiConverterRustBuffer<PublishSignedLnurlPayPackageRequest> {
        public static FfiConverterTypePublishSignedLnurlPayPackageRequest INSTANCE = new FfiConverterTypePublishSignedLnurlPayPackageRequest();

        /// <summary>
        /// Decodes the whole package starting at the stream's current position, since nothing is
        /// written before it.
        /// </summary>
        public override PublishSignedLnurlPayPackageRequest Read(BigEndianStream stream) {
            return new PublishSignedLnurlPayPackageRequest(
                FfiConverterTypeSignedTransferPackage.INSTANCE.Read(stream)
            );
        }

        public override int AllocationSize(PublishSignedLnurlPayPackageRequest value) {
            return 
            FfiConverterTypeSignedTransferPackage.INSTANCE.AllocationSize(value.signedPackage);
        }

        public override void Write(PublishSignedLnurlPayPackageRequest value, BigEndianStream stream) {
            FfiConverterTypeSignedTransferPackage.INSTANCE.Write(value.signedPackage, stream);
        }
    }


    // PublishSignedPullPackageRequest
    public record PublishSignedPullPackageRequest (
        SignedTransferPackage signedPackage
    ) {

    }
    class FfiConverterTypePublishSignedPullPackageRequest: FfiConverterRustBuffer<PublishSignedPullPackageRequest> {
        public static FfiConverterTypePublishSignedPullPackageRequest INSTANCE = new FfiConverterTypePublishSignedPullPackageRequest();

        /// <summary>
        /// Same layout as the LNURL-pay request above; swapping the two converters would still
        /// decode without error but yield the other record type.
        /// </summary>
        public override PublishSignedPullPackageRequest Read(BigEndianStream stream) {
            return new PublishSignedPullPackageRequest(
                FfiConverterTypeSignedTransferPackage.INSTANCE.Read(stream)
            );
        }

        public override int AllocationSize(PublishSignedPullPackageRequest value) {
            return 
            FfiConverterTypeSignedTransferPackage.INSTANCE.AllocationSize(value.signedPackage);
        }

        public override void Write(PublishSignedPullPackageRequest value, BigEndianStream stream) {
            FfiConverterTypeSignedTransferPackage.INSTANCE.Write(value.signedPackage, stream);
        }
    }


    // PublishSignedTransferPackageRequest
    public record PublishSignedTransferPackageRequest (
        SignedTransferPackage signedPackage
    ) {

    }
    class FfiConverterTypePublishSignedTransferPackageRequest: FfiConverterRustBuffer<PublishSignedTransferPackageRequest> {
        public static FfiConverterTypePublishSignedTransferPackageRequest INSTANCE = new FfiConverterTypePublishSignedTransferPackageRequest();

        public override PublishSignedTransferPackageRequest Read(BigEndianStream stream) {
            return new PublishSignedTransferPackageRequest(
                FfiConverterTypeSignedTransferPackage.INSTANCE.Read(stream)
            );
        }

        public override int AllocationSize(PublishSignedTransferPackageRequest value) {
            return 
            FfiConverterTypeSignedTransferPackage.INSTANCE.AllocationSize(value.signedPackage);
        }

        public override void Write(PublishSignedTransferPackageRequest value, BigEndianStream stream) {
            FfiConverterTypeSignedTransferPackage.INSTANCE.Write(value.signedPackage, stream);
        }
    }


    // PullPaymentRequest
    public record PullPaymentRequest (
        PreparePullPaymentResponse prepareResponse
    ) {

    }
    /// <summary>
    /// Wraps a PreparePullPaymentResponse, so a pull request carries the prepared response forward
    /// and its encoding is exactly that response's encoding.
    /// </summary>
    class FfiConverterTypePullPaymentRequest: FfiConverterRustBuffer<PullPaymentRequest> {
        public static FfiConverterTypePullPaymentRequest INSTANCE = new FfiConverterTypePullPaymentRequest();

        public override PullPaymentRequest Read(BigEndianStream stream) {
            return new PullPaymentRequest(
                FfiConverterTypePreparePullPaymentResponse.INSTANCE.Read(stream)
            );
        }

        public override int AllocationSize(PullPaymentRequest value) {
            return 
            FfiConverterTypePreparePullPaymentResponse.INSTANCE.AllocationSize(value.prepareResponse);
        }

        public override void Write(PullPaymentRequest value, BigEndianStream stream) {
            FfiConverterTypePreparePullPaymentResponse.INSTANCE.Write(value.prepareResponse, stream);
        }
    }


    // PullPaymentResponse
    public record PullPaymentResponse (
        string txHash, 
        PaymentStatus status, 
        Payment? payment
    ) {

    }
    /// <summary>
    /// Lays out three fields back to back: the transaction hash string, then the status, then an
    /// optional payment.
    /// </summary>
    class FfiConverterTypePullPaymentResponse: FfiConverterRustBuffer<PullPaymentResponse> {
        public static FfiConverterTypePullPaymentResponse INSTANCE = new FfiConverterTypePullPaymentResponse();

        /// <summary>
        /// C# evaluates constructor arguments left to right, so their order here is the read order;
        /// reordering them would misread the stream.
        /// </summary>
        public override PullPaymentResponse Read(BigEndianStream stream) {
            return new PullPaymentResponse(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterTypePaymentStatus.INSTANCE.Read(stream),
                FfiConverterOptionalTypePayment.INSTANCE.Read(stream)
            );
        }

        /// <summary>
        /// Returns the sum of the three field sizes, each taken from the converter that writes that
        /// field, with a null payment sized by the optional converter as well.
        /// </summary>
        public override int AllocationSize(PullPaymentResponse value) {
            return 
            FfiConverterString.INSTANCE.AllocationSize(value.txHash) +
            FfiConverterTypePaymentStatus.INSTANCE.AllocationSize(value.status) +
            FfiConverterOptionalTypePayment.INSTANCE.AllocationSize(value.payment);
        }

        /// <summary>
        /// Writes in the order Read consumes. A field added to the record has to be added at the
        /// same position here, in Read and in AllocationSize.
        /// </summary>
        public override void Write(PullPaymentResponse value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.txHash, stream);
            FfiConverterTypePaymentStatus.INSTANCE.Write(value.status, stream);
            FfiConverterOptionalTypePayment.INSTANCE.Write(value.payment, stream);
        }
    }


    // PullReceiver
    public record PullReceiver (
        System.Numerics.BigInteger amount, 
        string? receiverAddress = null
    ) {

    }
    /// <summary>
    /// amount is a BigInteger carried through the u128 converter. receiverAddress defaults to null
    /// in C#, but the optional string converter is still called for it on every write.
    /// </summary>
    class FfiConverterTypePullReceiver: FfiConverterRustBuffer<PullReceiver> {
        public static FfiConverterTypePullReceiver INSTANCE = new FfiConverterTypePullReceiver();

        /// <summary>
        /// Reads the amount first and the optional address second, so a record written without an
        /// address reads back with receiverAddress null.
        /// </summary>
        public override PullReceiver Read(BigEndianStream stream) {
            return new PullReceiver(
                FfiConverterTypeu128.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream)
            );
        }

        /// <summary>
        /// Adds the u128 size for the amount to the optional string size for the address, whether
        /// or not the address is null.
        /// </summary>
        public override int AllocationSize(PullReceiver value) {
            return 
            FfiConverterTypeu128.INSTANCE.AllocationSize(value.amount) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.receiverAddress);
        }

        public override void Write(PullReceiver value, BigEndianStream stream) {
            FfiConverterTypeu128.INSTANCE.Write(value.amount, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.receiverAddress, stream);
        }
    }




}
