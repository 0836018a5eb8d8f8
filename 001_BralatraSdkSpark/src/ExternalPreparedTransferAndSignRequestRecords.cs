/*
 * Defines immutable records for a prepared transfer and three signing requests, plus converters
 * that move the first three records to and from a big-endian stream. Each converter hands every
 * field to that field type's own converter INSTANCE, so nested arrays and composite values are
 * encoded by their own converters. In each converter, Read, AllocationSize and Write walk the
 * fields in the order of the record's positional constructor. Read feeds values into that
 * constructor by position, so adding, removing or reordering a field needs the same change in all
 * three methods.
 */
namespace Bralatra.Sdk.Spark {



    /// <summary>
    /// Record equality compares the array fields by reference, so two transfers with equal array
    /// contents are unequal unless they share the same arrays.
    /// </summary>
    public record ExternalPreparedTransfer(
        ExternalOperatorPackage[] operatorPackages, 
        ExternalNewLeafKey[] newLeafKeys, 
        EcdsaSignatureBytes transferUserSignature
    ) {
    }

    /// <summary>
    /// Nothing is written for the record beyond its three fields: operatorPackages, then
    /// newLeafKeys, then transferUserSignature.
    /// </summary>
    class FfiConverterTypeExternalPreparedTransfer: FfiConverterRustBuffer<ExternalPreparedTransfer> {
        /// <summary>
        /// The converter holds no fields, so this one shared instance serves every caller.
        /// </summary>
        public static FfiConverterTypeExternalPreparedTransfer INSTANCE = new FfiConverterTypeExternalPreparedTransfer();

        /// <summary>
        /// C# evaluates arguments left to right, so the stream is consumed in the same order Write
        /// produced it.
        /// </summary>
        public override ExternalPreparedTransfer Read(BigEndianStream stream) {
            return new ExternalPreparedTransfer(
                FfiConverterSequenceTypeExternalOperatorPackage.INSTANCE.Read(stream),
                FfiConverterSequenceTypeExternalNewLeafKey.INSTANCE.Read(stream),
                FfiConverterTypeEcdsaSignatureBytes.INSTANCE.Read(stream)
            );
        }

        /// <summary>
        /// The sum must stay in step with Write, which emits exactly these three fields.
        /// </summary>
        public override int AllocationSize(ExternalPreparedTransfer value) {
            return 
                FfiConverterSequenceTypeExternalOperatorPackage.INSTANCE.AllocationSize(value.operatorPackages) +
                FfiConverterSequenceTypeExternalNewLeafKey.INSTANCE.AllocationSize(value.newLeafKeys) +
                FfiConverterTypeEcdsaSignatureBytes.INSTANCE.AllocationSize(value.transferUserSignature);
        }

        /// <summary>
        /// The order here must mirror Read, or Read would hand one field's bytes to another field's
        /// converter.
        /// </summary>
        public override void Write(ExternalPreparedTransfer value, BigEndianStream stream) {
            FfiConverterSequenceTypeExternalOperatorPackage.INSTANCE.Write(value.operatorPackages, stream);
            FfiConverterSequenceTypeExternalNewLeafKey.INSTANCE.Write(value.newLeafKeys, stream);
            FfiConverterTypeEcdsaSignatureBytes.INSTANCE.Write(value.transferUserSignature, stream);
        }
    }




    /// <summary>
    /// The hash is a raw byte array, and its length is not checked here.
    /// </summary>
    public record ExternalSignSparkInvoiceRequest(
        ExternalSparkInvoiceKind kind, 
        byte[] invoiceHash
    ) {
    }

    class FfiConverterTypeExternalSignSparkInvoiceRequest: FfiConverterRustBuffer<ExternalSignSparkInvoiceRequest> {
        public static FfiConverterTypeExternalSignSparkInvoiceRequest INSTANCE = new FfiConverterTypeExternalSignSparkInvoiceRequest();

        public override ExternalSignSparkInvoiceRequest Read(BigEndianStream stream) {
            return new ExternalSignSparkInvoiceRequest(
                FfiConverterTypeExternalSparkInvoiceKind.INSTANCE.Read(stream),
                FfiConverterByteArray.INSTANCE.Read(stream)
            );
        }

        public override int AllocationSize(ExternalSignSparkInvoiceRequest value) {
            return 
                FfiConverterTypeExternalSparkInvoiceKind.INSTANCE.AllocationSize(value.kind) +
                FfiConverterByteArray.INSTANCE.AllocationSize(value.invoiceHash);
        }

        public override void Write(ExternalSignSparkInvoiceRequest value, BigEndianStream stream) {
            FfiConverterTypeExternalSparkInvoiceKind.INSTANCE.Write(value.kind, stream);
            FfiConverterByteArray.INSTANCE.Write(value.invoiceHash, stream);
        }
    }




    /// <summary>
    /// The index is unsigned, so it spans 0 to 4294967295.
    /// </summary>
    public record ExternalSignStaticDepositRefundRequest(
        uint index, 
        byte[] sighash, 
        byte[] verifyingKey, 
        ExternalFrostCommitments nonceCommitment, 
        IdentifierCommitmentPair[] statechainCommitments, 
        IdentifierSignaturePair[] statechainSignatures, 
        IdentifierPublicKeyPair[] statechainPublicKeys
    ) {
    }

    /// <summary>
    /// The seven fields go in a fixed order: index, the two byte arrays, the commitments object,
    /// then the three identifier-pair arrays.
    /// </summary>
    class FfiConverterTypeExternalSignStaticDepositRefundRequest: FfiConverterRustBuffer<ExternalSignStaticDepositRefundRequest> {
        public static FfiConverterTypeExternalSignStaticDepositRefundRequest INSTANCE = new FfiConverterTypeExternalSignStaticDepositRefundRequest();

        public override ExternalSignStaticDepositRefundRequest Read(BigEndianStream stream) {
            return new ExternalSignStaticDepositRefundRequest(
                FfiConverterUInt32.INSTANCE.Read(stream),
                FfiConverterByteArray.INSTANCE.Read(stream),
                FfiConverterByteArray.INSTANCE.Read(stream),
                FfiConverterTypeExternalFrostCommitments.INSTANCE.Read(stream),
                FfiConverterSequenceTypeIdentifierCommitmentPair.INSTANCE.Read(stream),
                FfiConverterSequenceTypeIdentifierSignaturePair.INSTANCE.Read(stream),
                FfiConverterSequenceTypeIdentifierPublicKeyPair.INSTANCE.Read(stream)
            );
        }

        public override int AllocationSize(ExternalSignStaticDepositRefundRequest value) {
            return 
                FfiConverterUInt32.INSTANCE.AllocationSize(value.index) +
                FfiConverterByteArray.INSTANCE.AllocationSize(value.sighash) +
                FfiConverterByteArray.INSTANCE.AllocationSize(value.verifyingKey) +
                FfiConverterTypeExternalFrostCommitments.INSTANCE.AllocationSize(value.nonceCommitment) +
                FfiConverterSequenceTypeIdentifierCommitmentPair.INSTANCE.AllocationSize(value.statechainCommitments) +
                FfiConverterSequenceTypeIdentifierSignaturePair.INSTANCE.AllocationSize(value.statechainSignatures) +
                FfiConverterSequenceTypeIdentifierPublicKeyPair.INSTANCE.AllocationSize(value.statechainPublicKeys);
        }

        /// <summary>
        /// sighash and verifyingKey share one converter, so swapping these two writes would raise
        /// no error. Read would then silently exchange their values.
        /// </summary>
        public override void Write(ExternalSignStaticDepositRefundRequest value, BigEndianStream stream) {
            FfiConverterUInt32.INSTANCE.Write(value.index, stream);
            FfiConverterByteArray.INSTANCE.Write(value.sighash, stream);
            FfiConverterByteArray.INSTANCE.Write(value.verifyingKey, stream);
            FfiConverterTypeExternalFrostCommitments.INSTANCE.Write(value.nonceCommitment, stream);
            FfiConverterSequenceTypeIdentifierCommitmentPair.INSTANCE.Write(value.statechainCommitments, stream);
            FfiConverterSequenceTypeIdentifierSignaturePair.INSTANCE.Write(value.statechainSignatures, stream);
            FfiConverterSequenceTypeIdentifierPublicKeyPair.INSTANCE.Write(value.statechainPublicKeys, stream);
        }
    }




    /// <summary>
    /// Carries the same signing fields as the static deposit refund request, with leafId of type
    /// ExternalTreeNodeId in place of the numeric index.
    /// </summary>
    public record ExternalSignWatchtowerExitRecoveryRequest(
        ExternalTreeNodeId leafId, 
        byte[] sighash, 
        byte[] verifyingKey, 
        ExternalFrostCommitments nonceCommitment, 
        IdentifierCommitmentPair[] statechainCommitments, 
        IdentifierSignaturePair[] statechainSignatures, 
        IdentifierPublicKeyPair[] statechainPublicKeys
    ) {
    }
}
