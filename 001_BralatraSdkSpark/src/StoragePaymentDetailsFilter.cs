/*
 * Defines a filter with three variants, Spark, Token and Lightning, and converts it to and from a
 * big-endian byte stream. Each variant is a positional record whose fields are all nullable. The
 * converter writes a 4-byte integer tag, 1, 2 or 3, and then each field of that variant through
 * its own optional converter. Read decodes fields in the same order that Write encodes them, and
 * AllocationSize counts the same fields, so all three must change together.
 */
using System;

namespace Bralatra.Sdk.Spark {




/// <summary>
/// The base record declares no members, so any filter value is one of the nested variants. Record
/// equality compares the htlcStatus arrays by reference, not element by element.
/// </summary>
public record StoragePaymentDetailsFilter() : System.IEquatable<StoragePaymentDetailsFilter> {
    public record Spark(
        SparkHtlcStatus[]? htlcStatus, 
        ConversionFilter? conversionFilter
    ) : StoragePaymentDetailsFilter, System.IEquatable<Spark> {
        /// <summary>
        /// Produces text such as "Spark { htlcStatus = ..., conversionFilter = ... }". The trailing
        /// space comes from PrintMembers returning true.
        /// </summary>
        public override string ToString() {
            var builder = new System.Text.StringBuilder();
            builder.Append("Spark");
            builder.Append(" { ");
            if (PrintMembers(builder)) {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// The base record prints nothing and returns false, so no leading comma is added. This
        /// method always returns true because it always prints both fields.
        /// </summary>
        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }
            builder.Append("htlcStatus = ");
            builder.Append(htlcStatus);
            builder.Append(", conversionFilter = ");
            builder.Append(conversionFilter);
            return true;
        }
    }
    /// <summary>
    /// Field order here, conversionFilter then txHash then txType, is also the order the converter
    /// reads and writes them, and it differs from the other variants.
    /// </summary>
    public record Token(
        ConversionFilter? conversionFilter, 
        string? txHash, 
        TokenTransactionType? txType
    ) : StoragePaymentDetailsFilter, System.IEquatable<Token> {
        public override string ToString() {
            var builder = new System.Text.StringBuilder();
            builder.Append("Token");
            builder.Append(" { ");
            if (PrintMembers(builder)) {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }
            builder.Append("conversionFilter = ");
            builder.Append(conversionFilter);
            builder.Append(", txHash = ");
            builder.Append(txHash);
            builder.Append(", txType = ");
            builder.Append(txType);
            return true;
        }
    }
    /// <summary>
    /// Has the same field shape as Spark, but it is a distinct type, so a Lightning and a Spark
    /// with equal fields are never equal.
    /// </summary>
    public record Lightning(
        SparkHtlcStatus[]? htlcStatus, 
        ConversionFilter? conversionFilter
    ) : StoragePaymentDetailsFilter, System.IEquatable<Lightning> {
        public override string ToString() {
            var builder = new System.Text.StringBuilder();
            builder.Append("Lightning");
            builder.Append(" { ");
            if (PrintMembers(builder)) {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(System.Text.StringBuilder builder) {
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }
            builder.Append("htlcStatus = ");
            builder.Append(htlcStatus);
            builder.Append(", conversionFilter = ");
            builder.Append(conversionFilter);
            return true;
        }
    }
}

class FfiConverterTypeStoragePaymentDetailsFilter: FfiConverterRustBuffer<StoragePaymentDetailsFilter> {
    /// <summary>
    /// A single shared instance, used like the other converters' INSTANCE fields.
    /// </summary>
    public static FfiConverterRustBuffer<StoragePaymentDetailsFilter> INSTANCE = new FfiConverterTypeStoragePaymentDetailsFilter();

    /// <summary>
    /// The first int picks the variant, and each field is then read in declaration order. A
    /// mismatch with the order used by Write would shift every later field in the stream.
    /// </summary>
    override public StoragePaymentDetailsFilter Read(BigEndianStream stream) {
        var value = stream.ReadInt();
        switch(value) {
            case 1: {
                return new StoragePaymentDetailsFilter.Spark(
                    FfiConverterOptionalSequenceTypeSparkHtlcStatus.INSTANCE.Read(stream),
                    FfiConverterOptionalTypeConversionFilter.INSTANCE.Read(stream)
                );
            }
            case 2: {
                return new StoragePaymentDetailsFilter.Token(
                    FfiConverterOptionalTypeConversionFilter.INSTANCE.Read(stream),
                    FfiConverterOptionalString.INSTANCE.Read(stream),
                    FfiConverterOptionalTypeTokenTransactionType.INSTANCE.Read(stream)
                );
            }
            case 3: {
                return new StoragePaymentDetailsFilter.Lightning(
                    FfiConverterOptionalSequenceTypeSparkHtlcStatus.INSTANCE.Read(stream),
                    FfiConverterOptionalTypeConversionFilter.INSTANCE.Read(stream)
                );
            }
            // Any tag outside 1 to 3, such as 0 or 4, means the bytes do not hold this type, so
            // decoding stops here instead of guessing a variant.
            default:
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeStoragePaymentDetailsFilter.Read()", value));
        }
    }

    /// <summary>
    /// The 4 covers the int tag that Write emits first, and each field adds the size reported by
    /// its own converter. For example, a Spark value needs 4 plus the htlcStatus size plus the
    /// conversionFilter size.
    /// </summary>
    override public int AllocationSize(StoragePaymentDetailsFilter value) {
        switch(value) {
            case StoragePaymentDetailsFilter.Spark variant_value: {
                return 4
                    + FfiConverterOptionalSequenceTypeSparkHtlcStatus.INSTANCE.AllocationSize(variant_value.htlcStatus)
                    + FfiConverterOptionalTypeConversionFilter.INSTANCE.AllocationSize(variant_value.conversionFilter);
            }
            case StoragePaymentDetailsFilter.Token variant_value: {
                return 4
                    + FfiConverterOptionalTypeConversionFilter.INSTANCE.AllocationSize(variant_value.conversionFilter)
                    + FfiConverterOptionalString.INSTANCE.AllocationSize(variant_value.txHash)
                    + FfiConverterOptionalTypeTokenTransactionType.INSTANCE.AllocationSize(variant_value.txType);
            }
            case StoragePaymentDetailsFilter.Lightning variant_value: {
                return 4
                    + FfiConverterOptionalSequenceTypeSparkHtlcStatus.INSTANCE.AllocationSize(variant_value.htlcStatus)
                    + FfiConverterOptionalTypeConversionFilter.INSTANCE.AllocationSize(variant_value.conversionFilter);
            }
        }
        // A type pattern never matches null, so a null value falls through to this throw, as would
        // any variant missing from the cases above.
        throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeStoragePaymentDetailsFilter.AllocationSize()", value));
    }

    /// <summary>
    /// Writes the tag that Read maps back to the same variant, then the fields in the exact order
    /// that Read expects.
    /// </summary>
    override public void Write(StoragePaymentDetailsFilter value, BigEndianStream stream) {
        switch(value) {
            case StoragePaymentDetailsFilter.Spark variant_value: {
                stream.WriteInt(1);
                FfiConverterOptionalSequenceTypeSparkHtlcStatus.INSTANCE.Write(variant_value.htlcStatus, stream);
                FfiConverterOptionalTypeConversionFilter.INSTANCE.Write(variant_value.conversionFilter, stream);
                break;
            }
            case StoragePaymentDetailsFilter.Token variant_value: {
                stream.WriteInt(2);
                FfiConverterOptionalTypeConversionFilter.INSTANCE.Write(variant_value.conversionFilter, stream);
                FfiConverterOptionalString.INSTANCE.Write(variant_value.txHash, stream);
                FfiConverterOptionalTypeTokenTransactionType.INSTANCE.Write(variant_value.txType, stream);
                break;
            }
            case StoragePaymentDetailsFilter.Lightning variant_value: {
                stream.WriteInt(3);
                FfiConverterOptionalSequenceTypeSparkHtlcStatus.INSTANCE.Write(variant_value.htlcStatus, stream);
                FfiConverterOptionalTypeConversionFilter.INSTANCE.Write(variant_value.conversionFilter, stream);
                break;
            }
            default:
                // As in AllocationSize, this is reached for null or for a variant with no case.
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeStoragePaymentDetailsFilter.Write()", value));
        }
    }
}
}
