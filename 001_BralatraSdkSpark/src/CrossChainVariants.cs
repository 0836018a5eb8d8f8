/*
 * Defines two families of records, provider contexts and route filters, plus converters that move
 * them and DeliveryMethod values to and from a big-endian byte stream. In each family a base
 * record holds no data and nested records are the variants. Each family converter writes a 4-byte
 * integer tag that names the variant, counting from 1, and then writes the variant's fields in
 * declaration order. Read consumes the stream in that same order, and AllocationSize reports the
 * byte count that Write produces. Equality, hashing and printing are arranged so that only a
 * nested record's type and fields decide them.
 */
namespace Bralatra.Sdk.Spark {
    using System;
    using System.Collections.Generic;
    using System.Numerics;

    /// <summary>
    /// Provider-specific state carried through the prepare → send flow.
    /// </summary>
    public record CrossChainProviderContext: IEquatable<CrossChainProviderContext> {
        /// <summary>
        /// Produces just the type name with empty braces, "CrossChainProviderContext { }", because
        /// the base PrintMembers returns false.
        /// </summary>
        public override string ToString() {
            var builder = new System.Text.StringBuilder();
            builder.Append("CrossChainProviderContext");
            builder.Append(" { ");
            // The space before the closing brace is added only when members were printed, so a
            // variant prints as "X { a = 1 }" and an empty record as "X { }".
            if (PrintMembers(builder)) {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Returns false because the base has no members. Nested records call it first and add a
        /// comma only when it returns true, so any override that prints fields must return true.
        /// </summary>
        protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
            return false;
        }
        /// <summary>
        /// Equal when both are the same object or share a runtime type; a null other gives false
        /// because other?.GetType() is null. Field comparison comes from each nested record's own
        /// synthesized equality, which calls this check first.
        /// </summary>
        public virtual bool Equals(CrossChainProviderContext? other) {
            return ReferenceEquals(this, other) ||
            GetType() == other?.GetType();
        }

        /// <summary>
        /// Hashes only EqualityContract, which each nested record overrides, so this agrees with
        /// the type-only Equals above.
        /// </summary>
        public override int GetHashCode() {
            return EqualityComparer<Type>.Default.GetHashCode(EqualityContract);
        }

        /// <summary>
        /// Copy constructor used by with-expressions; there is nothing to copy because the base
        /// declares no fields.
        /// </summary>
        protected CrossChainProviderContext(CrossChainProviderContext original)
        {
        }

        /// <summary>
        /// A bare base instance built here matches no converter case, so AllocationSize or Write on
        /// it throws InternalException.
        /// </summary>
        public CrossChainProviderContext() { }

        /// <summary>
        /// Orchestra-specific state (initial quote, deposit details).
        /// </summary>
        public record Orchestra(
            string @quoteId, 
            string @depositAddress, 
            BigInteger @depositAmount
        ) : CrossChainProviderContext {
            /// <summary>
            /// Lets the type-based equality and hash tell Orchestra apart from Boltz and from a
            /// bare base value.
            /// </summary>
            protected override Type EqualityContract => typeof(Orchestra);

            /// <summary>
            /// Example output: "Orchestra { quoteId = q1, depositAddress = a1, depositAmount = 500
            /// }".
            /// </summary>
            public override string ToString() {
                var builder = new System.Text.StringBuilder();
                builder.Append("Orchestra");
                builder.Append(" { ");
                if (PrintMembers(builder)) {
                    builder.Append(' ');
                }
                builder.Append('}');
                return builder.ToString();
            }

            /// <summary>
            /// The base call returns false, so no leading comma is written before quoteId.
            /// </summary>
            protected override bool PrintMembers(System.Text.StringBuilder builder) {
                if (base.PrintMembers(builder)) {
                    builder.Append(", ");
                }
                builder.Append("quoteId = ");
                builder.Append(quoteId);
                builder.Append(", depositAddress = ");
                builder.Append(depositAddress);
                builder.Append(", depositAmount = ");
                builder.Append(depositAmount);
                return true;
            }
        

            /// <summary>
            /// Starts from the type's hash and folds in each field in declaration order by
            /// multiplying by a constant and adding; unchecked lets the int wrap on overflow
            /// instead of throwing.
            /// </summary>
            public override int GetHashCode() {

                unchecked {
                    var hash = EqualityComparer<Type>.Default.GetHashCode(typeof(Orchestra));
                    // A null string contributes 0 through the default comparer, so null fields
                    // still hash consistently.
                    hash = hash * -1521134295 + EqualityComparer<string>.Default.GetHashCode(quoteId);
                    hash = hash * -1521134295 + EqualityComparer<string>.Default.GetHashCode(depositAddress);
                    hash = hash * -1521134295 + EqualityComparer<BigInteger>.Default.GetHashCode(depositAmount);
                
                    return hash;
                }
            }
        }
        /// <summary>
        /// Boltz-specific state (swap id, invoice).
        /// </summary>
        public record Boltz(
            string @swapId, 
            string @invoice, 
            ulong @invoiceAmountSats, 
            uint @maxSlippageBps
        ) : CrossChainProviderContext {
            /// <summary>
            /// Keeps Boltz values distinct from Orchestra values even when a hash collision
            /// happens.
            /// </summary>
            protected override Type EqualityContract => typeof(Boltz);

            /// <summary>
            /// Example output: "Boltz { swapId = s1, invoice = inv, invoiceAmountSats = 1000,
            /// maxSlippageBps = 50 }".
            /// </summary>
            public override string ToString() {
                var builder = new System.Text.StringBuilder();
                builder.Append("Boltz");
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
                builder.Append("swapId = ");
                builder.Append(swapId);
                builder.Append(", invoice = ");
                builder.Append(invoice);
                builder.Append(", invoiceAmountSats = ");
                builder.Append(invoiceAmountSats);
                builder.Append(", maxSlippageBps = ");
                builder.Append(maxSlippageBps);
                return true;
            }
        

            /// <summary>
            /// Folds in the same four fields that record equality compares, so equal Boltz values
            /// always hash alike.
            /// </summary>
            public override int GetHashCode() {

                unchecked {
                    var hash = EqualityComparer<Type>.Default.GetHashCode(typeof(Boltz));
                    hash = hash * -1521134295 + EqualityComparer<string>.Default.GetHashCode(swapId);
                    hash = hash * -1521134295 + EqualityComparer<string>.Default.GetHashCode(invoice);
                    hash = hash * -1521134295 + EqualityComparer<ulong>.Default.GetHashCode(invoiceAmountSats);
                    hash = hash * -1521134295 + EqualityComparer<uint>.Default.GetHashCode(maxSlippageBps);
                
                    return hash;
                }
            }
        }
    }

    /// <summary>
    /// Tag 1 is Orchestra and tag 2 is Boltz; these numbers must agree between Read, Write and the
    /// native side.
    /// </summary>
    internal class FfiConverterTypeCrossChainProviderContext : FfiConverterRustBuffer<CrossChainProviderContext> {
        /// <summary>
        /// Shared instance through which callers reach this converter.
        /// </summary>
        public static FfiConverterRustBuffer<CrossChainProviderContext> INSTANCE = new FfiConverterTypeCrossChainProviderContext();

        public override CrossChainProviderContext Read(BigEndianStream stream) {
            // Reads the 4-byte tag first. C# evaluates constructor arguments left to right, so the
            // fields below are read in the exact order Write emits them.
            var value = stream.ReadInt();
            switch(value) {
                case 1: return new CrossChainProviderContext.Orchestra(
                    FfiConverterString.INSTANCE.Read(stream),
                    FfiConverterString.INSTANCE.Read(stream),
                    FfiConverterTypeu128.INSTANCE.Read(stream)
                    );
                // Boltz fields are read as string, string, 64-bit unsigned and 32-bit unsigned, in
                // that order, matching its Write case.
                case 2: return new CrossChainProviderContext.Boltz(
                    FfiConverterString.INSTANCE.Read(stream),
                    FfiConverterString.INSTANCE.Read(stream),
                    FfiConverterUInt64.INSTANCE.Read(stream),
                    FfiConverterUInt32.INSTANCE.Read(stream)
                    );
                // Any other tag, including 0, means the stream holds no known variant, and
                // decoding stops with InternalException.
                default: throw new InternalException("invalid enum value '" + value + "' in FfiConverterTypeCrossChainProviderContext.Read()");
            }
        }

        /// <summary>
        /// Sums 4 bytes for the tag and each field's encoded size, mirroring Write. For Orchestra
        /// that is 4 plus two string sizes plus the size from the u128 converter.
        /// </summary>
        public override int AllocationSize(CrossChainProviderContext value) {
            switch (value) {
                case CrossChainProviderContext.Orchestra inner: return
                    4
                     + FfiConverterString.INSTANCE.AllocationSize(inner.quoteId)
                     + FfiConverterString.INSTANCE.AllocationSize(inner.depositAddress)
                     + FfiConverterTypeu128.INSTANCE.AllocationSize(inner.depositAmount);
                case CrossChainProviderContext.Boltz inner: return
                    4
                     + FfiConverterString.INSTANCE.AllocationSize(inner.swapId)
                     + FfiConverterString.INSTANCE.AllocationSize(inner.invoice)
                     + FfiConverterUInt64.INSTANCE.AllocationSize(inner.invoiceAmountSats)
                     + FfiConverterUInt32.INSTANCE.AllocationSize(inner.maxSlippageBps);
                // A null value matches no type pattern and also lands here.
                default: throw new InternalException("invalid enum value '" + value + "' in FfiConverterTypeCrossChainProviderContext.AllocationSize()");
            }
        }

        /// <summary>
        /// Works in two passes. The first switch writes the tag and rejects null or unknown values,
        /// so the second switch needs no default case.
        /// </summary>
        public override void Write(CrossChainProviderContext value, BigEndianStream stream) {
            switch (value) {
                case CrossChainProviderContext.Orchestra _:
                    stream.WriteInt(1);
                    break;
                case CrossChainProviderContext.Boltz _:
                    stream.WriteInt(2);
                    break;
                default: throw new InternalException("invalid enum value '" + value + "' in FfiConverterTypeCrossChainProviderContext.Write()");
            }

            // Field order in each case must stay identical to the argument order in Read, or
            // decoding will misassign fields.
            switch (value) {
                case CrossChainProviderContext.Orchestra inner: {
                    FfiConverterString.INSTANCE.Write(inner.quoteId, stream);
                    FfiConverterString.INSTANCE.Write(inner.depositAddress, stream);
                    FfiConverterTypeu128.INSTANCE.Write(inner.depositAmount, stream);
                    break;
                }
                case CrossChainProviderContext.Boltz inner: {
                    FfiConverterString.INSTANCE.Write(inner.swapId, stream);
                    FfiConverterString.INSTANCE.Write(inner.invoice, stream);
                    FfiConverterUInt64.INSTANCE.Write(inner.invoiceAmountSats, stream);
                    FfiConverterUInt32.INSTANCE.Write(inner.maxSlippageBps, stream);
                    break;
                }
            }
        }


    }





    /// <summary>
    /// Provider-agnostic filter for cross-chain routes.
    /// </summary>
    public record CrossChainRouteFilter: IEquatable<CrossChainRouteFilter> {
        /// <summary>
        /// Produces "CrossChainRouteFilter { }", because the base has no members to print.
        /// </summary>
        public override string ToString() {
            var builder = new System.Text.StringBuilder();
            builder.Append("CrossChainRouteFilter");
            builder.Append(" { ");
            if (PrintMembers(builder)) {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Returns false so nested filters print their first field without a leading comma.
        /// </summary>
        protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
            return false;
        }
        /// <summary>
        /// Compares only object identity or runtime type, which is false for null; the nested
        /// filters add field comparison through their synthesized equality.
        /// </summary>
        public virtual bool Equals(CrossChainRouteFilter? other) {
            return ReferenceEquals(this, other) ||
            GetType() == other?.GetType();
        }

        /// <summary>
        /// Uses the overridable EqualityContract, so the hash follows the runtime type like Equals
        /// does.
        /// </summary>
        public override int GetHashCode() {
            return EqualityComparer<Type>.Default.GetHashCode(EqualityContract);
        }

        /// <summary>
        /// Used by with-expressions; there are no base fields to copy.
        /// </summary>
        protected CrossChainRouteFilter(CrossChainRouteFilter original)
        {
        }

        /// <summary>
        /// A bare filter created here cannot be encoded, because every converter switch rejects it.
        /// </summary>
        public CrossChainRouteFilter() { }

        /// <summary>
        /// Select a source address/identifier to fetch routes from. <br />
        /// <param name="addressDetails">Normalized source address, returned by cross-chain address parsers</param>
        /// <param name="deliveryMethod">Delivery method whose effective settlement pair is collected from each route's asset data. Omit to use every pair the route advertises, regardless of delivery methods.</param>
        /// </summary>
        public record Send(
            CrossChainAddressDetails @addressDetails, 
            DeliveryMethod? @deliveryMethod
        ) : CrossChainRouteFilter {
            /// <summary>
            /// Separates Send from PaymentLink, which also carries only address details.
            /// </summary>
            protected override Type EqualityContract => typeof(Send);

            /// <summary>
            /// Example output: "Send { addressDetails = …, deliveryMethod = … }", with the address
            /// printed through its own ToString.
            /// </summary>
            public override string ToString() {
                var builder = new System.Text.StringBuilder();
                builder.Append("Send");
                builder.Append(" { ");
                if (PrintMembers(builder)) {
                    builder.Append(' ');
                }
                builder.Append('}');
                return builder.ToString();
            }

            /// <summary>
            /// When deliveryMethod is null, nothing follows "deliveryMethod = ", because
            /// StringBuilder appends nothing for a null object.
            /// </summary>
            protected override bool PrintMembers(System.Text.StringBuilder builder) {
                if (base.PrintMembers(builder)) {
                    builder.Append(", ");
                }
                builder.Append("addressDetails = ");
                builder.Append(addressDetails);
                builder.Append(", deliveryMethod = ");
                builder.Append(deliveryMethod);
                return true;
            }
        

            /// <summary>
            /// A null delivery method contributes 0 to the hash, so Send values with and without a
            /// method still differ through that term.
            /// </summary>
            public override int GetHashCode() {

                unchecked {
                    var hash = EqualityComparer<Type>.Default.GetHashCode(typeof(Send));
                    hash = hash * -1521134295 + EqualityComparer<CrossChainAddressDetails>.Default.GetHashCode(addressDetails);
                    hash = hash * -1521134295 + EqualityComparer<DeliveryMethod?>.Default.GetHashCode(deliveryMethod);
                
                    return hash;
                }
            }
        }
        /// <summary>
        /// Select the Spark (or provider-specific) contract address whose transfer-in routes should be fetched. <br />
        /// <param name="contractAddress">If no value is set, the backend default value is used.</param>
        /// <param name="deliveryMethod">Delivery method whose effective settlement pair is collected from each route's asset data. Omit to use every pair the route advertises, regardless of delivery methods.</param>
        /// </summary>
        public record Receive(
            string? @contractAddress, 
            DeliveryMethod? @deliveryMethod
        ) : CrossChainRouteFilter {
            /// <summary>
            /// Gives Receive its own equality identity apart from the other filters.
            /// </summary>
            protected override Type EqualityContract => typeof(Receive);

            /// <summary>
            /// A null contract address prints as "contractAddress = " with nothing after it.
            /// </summary>
            public override string ToString() {
                var builder = new System.Text.StringBuilder();
                builder.Append("Receive");
                builder.Append(" { ");
                if (PrintMembers(builder)) {
                    builder.Append(' ');
                }
                builder.Append('}');
                return builder.ToString();
            }

            /// <summary>
            /// Prints the contract address before the delivery method, in declaration order.
            /// </summary>
            protected override bool PrintMembers(System.Text.StringBuilder builder) {
                if (base.PrintMembers(builder)) {
                    builder.Append(", ");
                }
                builder.Append("contractAddress = ");
                builder.Append(contractAddress);
                builder.Append(", deliveryMethod = ");
                builder.Append(deliveryMethod);
                return true;
            }
        

            /// <summary>
            /// Both fields are nullable; each null contributes 0 before being folded in.
            /// </summary>
            public override int GetHashCode() {

                unchecked {
                    var hash = EqualityComparer<Type>.Default.GetHashCode(typeof(Receive));
                    hash = hash * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(contractAddress);
                    hash = hash * -1521134295 + EqualityComparer<DeliveryMethod?>.Default.GetHashCode(deliveryMethod);
                
                    return hash;
                }
            }
        }
        /// <summary>
        /// Select a payment-link payload (BIP21 URI, etc.) as the send destination. <br />
        /// <param name="addressDetails">Normalized address/URI extracted from the payment link</param>
        /// </summary>
        public record PaymentLink(
            CrossChainAddressDetails @addressDetails
        ) : CrossChainRouteFilter {
            /// <summary>
            /// Makes PaymentLink unequal to a Send that has the same address details and a null
            /// delivery method.
            /// </summary>
            protected override Type EqualityContract => typeof(PaymentLink);

            /// <summary>
            /// Example output: "PaymentLink { addressDetails = … }".
            /// </summary>
            public override string ToString() {
                var builder = new System.Text.StringBuilder();
                builder.Append("PaymentLink");
                builder.Append(" { ");
                if (PrintMembers(builder)) {
                    builder.Append(' ');
                }
                builder.Append('}');
                return builder.ToString();
            }

            /// <summary>
            /// Only one field, so no comma is written after the base call returns false.
            /// </summary>
            protected override bool PrintMembers(System.Text.StringBuilder builder) {
                if (base.PrintMembers(builder)) {
                    builder.Append(", ");
                }
                builder.Append("addressDetails = ");
                builder.Append(addressDetails);
                return true;
            }
        

            /// <summary>
            /// Hash is the type hash folded with the address details' hash.
            /// </summary>
            public override int GetHashCode() {

                unchecked {
                    var hash = EqualityComparer<Type>.Default.GetHashCode(typeof(PaymentLink));
                    hash = hash * -1521134295 + EqualityComparer<CrossChainAddressDetails>.Default.GetHashCode(addressDetails);
                
                    return hash;
                }
            }
        }
    }

    /// <summary>
    /// Tags are 1 Send, 2 Receive and 3 PaymentLink, using the same tag-then-fields layout as the
    /// provider-context converter.
    /// </summary>
    internal class FfiConverterTypeCrossChainRouteFilter : FfiConverterRustBuffer<CrossChainRouteFilter> {
        public static FfiConverterRustBuffer<CrossChainRouteFilter> INSTANCE = new FfiConverterTypeCrossChainRouteFilter();

        /// <summary>
        /// The tag is read first, and constructor arguments are evaluated left to right, so the
        /// fields are consumed in Write's order.
        /// </summary>
        public override CrossChainRouteFilter Read(BigEndianStream stream) {
            var value = stream.ReadInt();
            switch(value) {
                case 1: return new CrossChainRouteFilter.Send(
                    FfiConverterTypeCrossChainAddressDetails.INSTANCE.Read(stream),
                    FfiConverterOptionalTypeDeliveryMethod.INSTANCE.Read(stream)
                    );
                // Receive reads its contract address with the optional-string converter, the same
                // one its Write and AllocationSize cases use.
                case 2: return new CrossChainRouteFilter.Receive(
                    FfiConverterOptionalString.INSTANCE.Read(stream),
                    FfiConverterOptionalTypeDeliveryMethod.INSTANCE.Read(stream)
                    );
                // PaymentLink reads only address details; it has no delivery method on the wire.
                case 3: return new CrossChainRouteFilter.PaymentLink(
                    FfiConverterTypeCrossChainAddressDetails.INSTANCE.Read(stream)
                    );
                default: throw new InternalException("invalid enum value '" + value + "' in FfiConverterTypeCrossChainRouteFilter.Read()");
            }
        }

        /// <summary>
        /// Returns 4 for the tag plus each field's size, matching byte for byte what Write emits
        /// for the same variant.
        /// </summary>
        public override int AllocationSize(CrossChainRouteFilter value) {
            switch (value) {
                case CrossChainRouteFilter.Send inner: return
                    4
                     + FfiConverterTypeCrossChainAddressDetails.INSTANCE.AllocationSize(inner.addressDetails)
                     + FfiConverterOptionalTypeDeliveryMethod.INSTANCE.AllocationSize(inner.deliveryMethod);
                case CrossChainRouteFilter.Receive inner: return
                    4
                     + FfiConverterOptionalString.INSTANCE.AllocationSize(inner.contractAddress)
                     + FfiConverterOptionalTypeDeliveryMethod.INSTANCE.AllocationSize(inner.deliveryMethod);
                case CrossChainRouteFilter.PaymentLink inner: return
                    4
                     + FfiConverterTypeCrossChainAddressDetails.INSTANCE.AllocationSize(inner.addressDetails);
                // Null or bare base filters reach this branch and throw.
                default: throw new InternalException("invalid enum value '" + value + "' in FfiConverterTypeCrossChainRouteFilter.AllocationSize()");
            }
        }

        /// <summary>
        /// The first switch writes the tag and throws for unknown values before any field bytes are
        /// written.
        /// </summary>
        public override void Write(CrossChainRouteFilter value, BigEndianStream stream) {
            switch (value) {
                case CrossChainRouteFilter.Send _:
                    stream.WriteInt(1);
                    break;
                case CrossChainRouteFilter.Receive _:
                    stream.WriteInt(2);
                    break;
                case CrossChainRouteFilter.PaymentLink _:
                    stream.WriteInt(3);
                    break;
                default: throw new InternalException("invalid enum value '" + value + "' in FfiConverterTypeCrossChainRouteFilter.Write()");
            }

            // Per-variant field writes; their order must match Read's argument order.
            switch (value) {
                case CrossChainRouteFilter.Send inner: {
                    FfiConverterTypeCrossChainAddressDetails.INSTANCE.Write(inner.addressDetails, stream);
                    FfiConverterOptionalTypeDeliveryMethod.INSTANCE.Write(inner.deliveryMethod, stream);
                    break;
                }
                case CrossChainRouteFilter.Receive inner: {
                    FfiConverterOptionalString.INSTANCE.Write(inner.contractAddress, stream);
                    FfiConverterOptionalTypeDeliveryMethod.INSTANCE.Write(inner.deliveryMethod, stream);
                    break;
                }
                case CrossChainRouteFilter.PaymentLink inner: {
                    FfiConverterTypeCrossChainAddressDetails.INSTANCE.Write(inner.addressDetails, stream);
                    break;
                }
            }
        }


    }




    /// <summary>
    /// Sends the enum as its integer value plus one, so the member with value 0 travels as 1.
    /// </summary>
    internal class FfiConverterTypeDeliveryMethod: FfiConverterRustBuffer<DeliveryMethod> {
        public override DeliveryMethod Read(BigEndianStream stream) {
            // Undoes Write's +1 shift; for example, wire value 3 becomes 2, which is returned only
            // if DeliveryMethod defines a member with value 2.
            var value = stream.ReadInt() - 1;
            if (Enum.IsDefined(typeof(DeliveryMethod), value)) {
                return (DeliveryMethod)value;
            } else {
                // The message shows the value after the shift, so a wire value of 0 is reported as
                // -1.
                throw new InternalException($"invalid enum value '{value}' in FfiConverterTypeDeliveryMethod.Read()");
            }
        }

        /// <summary>
        /// Every value takes a fixed 4 bytes, matching the single int that Write emits.
        /// </summary>
        public override int AllocationSize(DeliveryMethod value) {
            return 4;
        }

        public override void Write(DeliveryMethod value, BigEndianStream stream) {
            // The cast uses the enum's numeric value, so reordering or renumbering DeliveryMethod
            // members changes the bytes sent.
            stream.WriteInt((int)value + 1);
        }

        /// <summary>
        /// The converter keeps no state, so this one instance can serve every call.
        /// </summary>
        public static FfiConverterTypeDeliveryMethod INSTANCE = new FfiConverterTypeDeliveryMethod();
    }

}
