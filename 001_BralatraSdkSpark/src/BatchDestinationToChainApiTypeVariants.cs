/*
 * Converts a set of SDK value types to and from the big-endian byte buffers passed across the
 * native boundary. It covers BatchDestination, BuildTransferPackageOptions and BuyBitcoinRequest,
 * which are closed record hierarchies, plus the plain enums BridgeStatus and ChainApiType. Each
 * type is paired with a converter that sizes, writes and reads it. A union value is written as a
 * 4-byte tag starting at 1, followed by the fields of its case in declaration order. An enum value
 * is written as its ordinal plus one. Read must take fields in exactly the order Write puts them,
 * or every later field in the buffer is misread.
 */
namespace Bralatra.Sdk.Spark {



/// <summary>
/// Where the tokens go in a batch transfer.
/// </summary>
public record BatchDestination : System.IEquatable<BatchDestination> {
    
    
    
    /// <summary>
    /// Case carrying a destination as a plain string. It is written to the wire with tag 1.
    /// </summary>
    public record SparkAddress(
        string address
    ) : BatchDestination {
        /// <summary>
        /// Lets the converter's positional pattern BatchDestination.SparkAddress(var address) pull
        /// out the field.
        /// </summary>
        public void Deconstruct(out string address) {
            address = this.address;
        }
    }
    
    
    
    /// <summary>
    /// Case carrying a structured invoice. It is written to the wire with tag 2, and the invoice is
    /// encoded by its own converter.
    /// </summary>
    public record SparkInvoice(
        SparkInvoiceDetails invoiceDetails
    ) : BatchDestination {
        public void Deconstruct(out SparkInvoiceDetails invoiceDetails) {
            invoiceDetails = this.invoiceDetails;
        }
    }
}

/// <summary>
/// Turns BatchDestination into its tagged form. The tag numbers in Read and Write must match each
/// other and the native side.
/// </summary>
class FfiConverterTypeBatchDestination : FfiConverterRustBuffer<BatchDestination> {
    /// <summary>
    /// Shared instance, typed as the base converter. Other converters and callers use it instead of
    /// constructing new ones.
    /// </summary>
    public static FfiConverterRustBuffer<BatchDestination> INSTANCE = new FfiConverterTypeBatchDestination();

    /// <summary>
    /// Reads the 4-byte tag first, then decodes only the fields of the case that tag names, so the
    /// stream position ends just after this value.
    /// </summary>
    public override BatchDestination Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            case 1: return new BatchDestination.SparkAddress(
                FfiConverterString.INSTANCE.Read(stream)
                );
            case 2: return new BatchDestination.SparkInvoice(
                FfiConverterTypeSparkInvoiceDetails.INSTANCE.Read(stream)
                );
            // A tag that is neither 1 nor 2 throws instead of guessing a case. For example, 0 or 3
            // lands here.
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeBatchDestination.Read()");
        }
    }

    /// <summary>
    /// The size is the 4-byte tag plus the encoded size of the case's payload. This is expected to
    /// equal the bytes Write emits for the same value.
    /// </summary>
    public override int AllocationSize(BatchDestination value) {
        switch(value) {
            // Positional patterns rely on the hand-written Deconstruct methods to bind the fields.
            case BatchDestination.SparkAddress(var address): {
                return 4
                    + FfiConverterString.INSTANCE.AllocationSize(address);
            }
            case BatchDestination.SparkInvoice(var invoiceDetails): {
                return 4
                    + FfiConverterTypeSparkInvoiceDetails.INSTANCE.AllocationSize(invoiceDetails);
            }
            // Reached for null or for any BatchDestination that is not one of the two listed
            // cases, since neither type pattern matches those.
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeBatchDestination.AllocationSize()");
        }
    }

    /// <summary>
    /// Writes the tag, then the payload, in the same order Read consumes them.
    /// </summary>
    public override void Write(BatchDestination value, BigEndianStream stream) {
        switch(value) {
            case BatchDestination.SparkAddress(var address): {
                // Tag 1 must stay in step with case 1 in Read.
                stream.WriteInt(1);
                FfiConverterString.INSTANCE.Write(address, stream);
                break;
            }
            case BatchDestination.SparkInvoice(var invoiceDetails): {
                stream.WriteInt(2);
                FfiConverterTypeSparkInvoiceDetails.INSTANCE.Write(invoiceDetails, stream);
                break;
            }
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeBatchDestination.Write()");
        }
    }
}



/// <summary>
/// The status of a bridge operation.
/// </summary>
public enum BridgeStatus {
    
    /// <summary>
    /// The bridge operation is in progress.
    /// </summary>
    IN_PROGRESS,
    /// <summary>
    /// The bridge operation has completed successfully.
    /// </summary>
    COMPLETED,
    /// <summary>
    /// The bridge operation has failed.
    /// </summary>
    FAILED,
    /// <summary>
    /// The bridge has been refunded.
    /// </summary>
    REFUNDED
}

/// <summary>
/// Encodes BridgeStatus as a 4-byte integer equal to the declared ordinal plus one. Reordering or
/// inserting members therefore changes the wire values.
/// </summary>
class FfiConverterTypeBridgeStatus : FfiConverterRustBuffer<BridgeStatus> {
    public static FfiConverterTypeBridgeStatus INSTANCE = new FfiConverterTypeBridgeStatus();

    /// <summary>
    /// Maps the wire value back to an ordinal and rejects anything outside the declared members.
    /// </summary>
    public override BridgeStatus Read(BigEndianStream stream) {
        // The one-based wire value is shifted down: wire 1 gives IN_PROGRESS (0) and wire 4 gives
        // REFUNDED (3).
        var value = stream.ReadInt() - 1;
        // Wire 0 becomes -1 and wire 5 becomes 4; neither is defined, so both throw, and the
        // message shows the already shifted number.
        if (!System.Enum.IsDefined(typeof(BridgeStatus), value)) {
            throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeBridgeStatus.Read()");
        }
        return (BridgeStatus)value;
    }

    /// <summary>
    /// Every member takes the same fixed 4 bytes.
    /// </summary>
    public override int AllocationSize(BridgeStatus value) {
        return 4;
    }

    /// <summary>
    /// COMPLETED, ordinal 1, is written as 2, which mirrors the subtraction in Read.
    /// </summary>
    public override void Write(BridgeStatus value, BigEndianStream stream) {
        stream.WriteInt((int)value + 1);
    }
}






/// <summary>
/// Options for building a transfer package.
/// </summary>
public record BuildTransferPackageOptions : System.IEquatable<BuildTransferPackageOptions> {
    
    
    
    /// <summary>
    /// Options for paying a BOLT11 invoice. Its fields are written in order: the boolean, then the
    /// optional timeout in seconds.
    /// </summary>
    public record Bolt11Invoice(
        bool preferSpark, 
        uint? completionTimeoutSecs
    ) : BuildTransferPackageOptions {
        public void Deconstruct(out bool preferSpark, out uint? completionTimeoutSecs) {
            preferSpark = this.preferSpark;
            completionTimeoutSecs = this.completionTimeoutSecs;
        }
    }
    
    
    
    /// <summary>
    /// Options for paying an on-chain address. It carries only the confirmation speed, encoded by
    /// that enum's converter.
    /// </summary>
    public record BitcoinAddress(
        OnchainConfirmationSpeed confirmationSpeed
    ) : BuildTransferPackageOptions {
        public void Deconstruct(out OnchainConfirmationSpeed confirmationSpeed) {
            confirmationSpeed = this.confirmationSpeed;
        }
    }
}

/// <summary>
/// Tagged converter for BuildTransferPackageOptions, following the same tag-then-fields layout as
/// the other unions here.
/// </summary>
class FfiConverterTypeBuildTransferPackageOptions : FfiConverterRustBuffer<BuildTransferPackageOptions> {
    public static FfiConverterRustBuffer<BuildTransferPackageOptions> INSTANCE = new FfiConverterTypeBuildTransferPackageOptions();

    public override BuildTransferPackageOptions Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            // Tag 1 decodes as Bolt11Invoice and tag 2 as BitcoinAddress, following
            // declaration order. Write emits the same numbers, so any change must be made in both
            // places and kept matched to the native library.
            case 1: return new BuildTransferPackageOptions.Bolt11Invoice(
                FfiConverterBoolean.INSTANCE.Read(stream),
                FfiConverterOptionalUInt32.INSTANCE.Read(stream)
                );
            case 2: return new BuildTransferPackageOptions.BitcoinAddress(
                FfiConverterTypeOnchainConfirmationSpeed.INSTANCE.Read(stream)
                );
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeBuildTransferPackageOptions.Read()");
        }
    }

    /// <summary>
    /// Sums the tag with both field sizes for Bolt11Invoice. The optional timeout's size depends on
    /// whether it is null, as decided by its own converter.
    /// </summary>
    public override int AllocationSize(BuildTransferPackageOptions value) {
        switch(value) {
            // Deconstruction order must match the order used when writing, or the size will not
            // match the bytes produced.
            case BuildTransferPackageOptions.Bolt11Invoice(var preferSpark, var completionTimeoutSecs): {
                return 4
                    + FfiConverterBoolean.INSTANCE.AllocationSize(preferSpark)
                    + FfiConverterOptionalUInt32.INSTANCE.AllocationSize(completionTimeoutSecs);
            }
            case BuildTransferPackageOptions.BitcoinAddress(var confirmationSpeed): {
                return 4
                    + FfiConverterTypeOnchainConfirmationSpeed.INSTANCE.AllocationSize(confirmationSpeed);
            }
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeBuildTransferPackageOptions.AllocationSize()");
        }
    }

    /// <summary>
    /// A null value or an unlisted subtype falls to the default branch and throws before anything
    /// is written.
    /// </summary>
    public override void Write(BuildTransferPackageOptions value, BigEndianStream stream) {
        switch(value) {
            case BuildTransferPackageOptions.Bolt11Invoice(var preferSpark, var completionTimeoutSecs): {
                // Must stay 1 to match the Bolt11Invoice case in Read.
                stream.WriteInt(1);
                FfiConverterBoolean.INSTANCE.Write(preferSpark, stream);
                FfiConverterOptionalUInt32.INSTANCE.Write(completionTimeoutSecs, stream);
                break;
            }
            case BuildTransferPackageOptions.BitcoinAddress(var confirmationSpeed): {
                // Must stay 2 to match the BitcoinAddress case in Read.
                stream.WriteInt(2);
                FfiConverterTypeOnchainConfirmationSpeed.INSTANCE.Write(confirmationSpeed, stream);
                break;
            }
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeBuildTransferPackageOptions.Write()");
        }
    }
}



/// <summary>
/// Request for buying bitcoin via an external provider
/// </summary>
public record BuyBitcoinRequest : System.IEquatable<BuyBitcoinRequest> {
    
    
    
    /// <summary>
    /// Provider-redirect request in which both the delivery and the redirect URL may be null. Each
    /// is encoded by an optional converter that records its presence.
    /// </summary>
    public record Moonpay(
        MoonpayDelivery? delivery, 
        string? redirectUrl
    ) : BuyBitcoinRequest {
        public void Deconstruct(out MoonpayDelivery? delivery, out string? redirectUrl) {
            delivery = this.delivery;
            redirectUrl = this.redirectUrl;
        }
    }
    
    
    
    public record CashApp(
        ulong amountSats
    ) : BuyBitcoinRequest {
        public void Deconstruct(out ulong amountSats) {
            amountSats = this.amountSats;
        }
    }
}

/// <summary>
/// Tagged converter for BuyBitcoinRequest: tag 1 is Moonpay and tag 2 is CashApp, as in Read and
/// Write below.
/// </summary>
class FfiConverterTypeBuyBitcoinRequest : FfiConverterRustBuffer<BuyBitcoinRequest> {
    public static FfiConverterRustBuffer<BuyBitcoinRequest> INSTANCE = new FfiConverterTypeBuyBitcoinRequest();

    /// <summary>
    /// Dispatches on the tag and reads the payload fields in declaration order.
    /// </summary>
    public override BuyBitcoinRequest Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            // The delivery is read before the URL because Write emits them in that order.
            case 1: return new BuyBitcoinRequest.Moonpay(
                FfiConverterOptionalTypeMoonpayDelivery.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream)
                );
            case 2: return new BuyBitcoinRequest.CashApp(
                FfiConverterUInt64.INSTANCE.Read(stream)
                );
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeBuyBitcoinRequest.Read()");
        }
    }

    /// <summary>
    /// The size is 4 plus the payload size, for example 4 plus the unsigned 64-bit amount for
    /// CashApp.
    /// </summary>
    public override int AllocationSize(BuyBitcoinRequest value) {
        switch(value) {
            case BuyBitcoinRequest.Moonpay(var delivery, var redirectUrl): {
                return 4
                    + FfiConverterOptionalTypeMoonpayDelivery.INSTANCE.AllocationSize(delivery)
                    + FfiConverterOptionalString.INSTANCE.AllocationSize(redirectUrl);
            }
            case BuyBitcoinRequest.CashApp(var amountSats): {
                return 4
                    + FfiConverterUInt64.INSTANCE.AllocationSize(amountSats);
            }
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeBuyBitcoinRequest.AllocationSize()");
        }
    }

    /// <summary>
    /// Emits the tag, then the payload. A value of a type not listed throws InternalException.
    /// </summary>
    public override void Write(BuyBitcoinRequest value, BigEndianStream stream) {
        switch(value) {
            // The two optional fields are written back to back. Their order here is the order Read
            // expects.
            case BuyBitcoinRequest.Moonpay(var delivery, var redirectUrl): {
                stream.WriteInt(1);
                FfiConverterOptionalTypeMoonpayDelivery.INSTANCE.Write(delivery, stream);
                FfiConverterOptionalString.INSTANCE.Write(redirectUrl, stream);
                break;
            }
            case BuyBitcoinRequest.CashApp(var amountSats): {
                stream.WriteInt(2);
                FfiConverterUInt64.INSTANCE.Write(amountSats, stream);
                break;
            }
            default: throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeBuyBitcoinRequest.Write()");
        }
    }
}



/// <summary>
/// The type of chain API used.
/// </summary>
public enum ChainApiType {
    
    /// <summary>
    /// Use Spark's internal chain service (gRPC published through Spark operators).
    /// </summary>
    SPARK,
    /// <summary>
    /// Use a custom chain service (mempool.space API).
    /// </summary>
    MEMPOOL_SPACE
}

/// <summary>
/// Encodes ChainApiType as its ordinal plus one in 4 bytes, the same scheme used for BridgeStatus.
/// </summary>
class FfiConverterTypeChainApiType : FfiConverterRustBuffer<ChainApiType> {
    public static FfiConverterTypeChainApiType INSTANCE = new FfiConverterTypeChainApiType();

    public override ChainApiType Read(BigEndianStream stream) {
        // Wire 1 is SPARK and wire 2 is MEMPOOL_SPACE. Any other value fails the check below after
        // being shifted down by one.
        var value = stream.ReadInt() - 1;
        if (!System.Enum.IsDefined(typeof(ChainApiType), value)) {
            throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeChainApiType.Read()");
        }
        return (ChainApiType)value;
    }

    /// <summary>
    /// The size is constant and independent of the value.
    /// </summary>
    public override int AllocationSize(ChainApiType value) {
        return 4;
    }

    public override void Write(ChainApiType value, BigEndianStream stream) {
        // MEMPOOL_SPACE, ordinal 1, goes out as 2.
        stream.WriteInt((int)value + 1);
    }
}

}
