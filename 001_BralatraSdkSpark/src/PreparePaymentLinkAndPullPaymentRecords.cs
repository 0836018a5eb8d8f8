/*
 * Defines four immutable records for the request and response of a payment-link preparation and of
 * a pull-payment preparation. It also defines binary converters for the first three records. Each
 * record implements value equality, hashing, text output, copying and positional deconstruction,
 * and every one of these walks the fields in constructor order. Each converter writes the fields
 * to a BigEndianStream one after another and reads them back in the same order into the record
 * constructor. It sizes the buffer by summing each field converter's AllocationSize, so Read,
 * Write and AllocationSize must change together whenever a field is added, removed or reordered.
 */
namespace Bralatra.Sdk.Spark {
    /// <summary>
    /// Input record for preparing a payment link. Fields are init-only, so changed values come from
    /// a `with` copy rather than mutation. The two nullable fields mean "not supplied" when null,
    /// and both equality and the converter keep that null distinct from any value.
    /// </summary>
    public record PreparePaymentLinkRequest
        : System.IEquatable<PreparePaymentLinkRequest?> {
        public string @address { get; init; }
        public Bralatra.Sdk.Spark.CrossChainRoutePair @route { get; init; }
        /// <summary>
        /// Held as BigInteger but carried across the boundary through the u128 converter, so it is
        /// encoded as that fixed-width type rather than as an arbitrary-length integer.
        /// </summary>
        public System.Numerics.BigInteger @amount { get; init; }
        public Bralatra.Sdk.Spark.FeePolicy? @feePolicy { get; init; }
        public uint? @maxSlippageBps { get; init; }

        /// <summary>
        /// Parameter order here is the positional order. The converter's Read passes its decoded
        /// values in exactly this order, so reordering parameters without reordering Read would
        /// silently swap same-typed fields.
        /// </summary>
        public PreparePaymentLinkRequest(string @address, Bralatra.Sdk.Spark.CrossChainRoutePair @route, System.Numerics.BigInteger @amount, Bralatra.Sdk.Spark.FeePolicy? @feePolicy, uint? @maxSlippageBps) {
            this.@address = @address;
            this.@route = @route;
            this.@amount = @amount;
            this.@feePolicy = @feePolicy;
            this.@maxSlippageBps = @maxSlippageBps;
        }
        /// <summary>
        /// Appends "name = value" pairs separated by ", " with no trailing separator. It returns
        /// true so ToString adds a space before the closing brace. A derived record would override
        /// this and chain to it.
        /// </summary>
        protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
            // Throws InsufficientExecutionStackException instead of overflowing the stack when a
            // record nests records deeply through its printed members.
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append("address = "); builder.Append(((object?)@address)); builder.Append(", ");
            builder.Append("route = "); builder.Append(((object?)@route)); builder.Append(", ");
            builder.Append("amount = "); builder.Append(((object?)@amount)); builder.Append(", ");
            // A null feePolicy appends nothing, so the text ends up as "feePolicy = , " rather
            // than showing a null marker.
            builder.Append("feePolicy = "); builder.Append(@feePolicy); builder.Append(", ");
            // A nullable uint is boxed on the way in, so null prints as an empty value. For
            // maxSlippageBps 50 the text is "maxSlippageBps = 50", and for null it is
            // "maxSlippageBps = ".
            builder.Append("maxSlippageBps = "); builder.Append(@maxSlippageBps);
            return true;
        }
        /// <summary>
        /// Produces e.g. "PreparePaymentLinkRequest { address = a, route = r, amount = 10,
        /// feePolicy = , maxSlippageBps = 50 }". The name is hard-coded, so a derived record must
        /// override this to show its own name.
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("PreparePaymentLinkRequest");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder)) {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }
        /// <summary>
        /// Folds the runtime type and then each field, in declaration order, as hash = hash *
        /// -1521134295 + fieldHash. Because multiplication does not commute with the fold, swapping
        /// two equal-typed field values generally changes the hash. It must cover the same fields
        /// as Equals so that equal records hash alike.
        /// </summary>
        public override int GetHashCode() {
            return ((((System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this.@address)) * -1521134295 + System.Collections.Generic.EqualityComparer<Bralatra.Sdk.Spark.CrossChainRoutePair>.Default.GetHashCode(this.@route)) * -1521134295 + System.Collections.Generic.EqualityComparer<System.Numerics.BigInteger>.Default.GetHashCode(this.@amount)) * -1521134295 + System.Collections.Generic.EqualityComparer<Bralatra.Sdk.Spark.FeePolicy?>.Default.GetHashCode(this.@feePolicy)) * -1521134295 + System.Collections.Generic.EqualityComparer<uint?>.Default.GetHashCode(this.@maxSlippageBps);
        }
        /// <summary>
        /// Returns true at once for the same reference. Otherwise it requires a non-null other with
        /// the same EqualityContract, so a derived record never equals a base one. Then every field
        /// must match through its default comparer, with null equal only to null for the optional
        /// fields.
        /// </summary>
        public virtual bool Equals(Bralatra.Sdk.Spark.PreparePaymentLinkRequest? other) {
            return ((object)this == (object?)other) || ((object?)other != null && EqualityContract == other.EqualityContract && System.Collections.Generic.EqualityComparer<string>.Default.Equals(this.@address, other.@address) && System.Collections.Generic.EqualityComparer<Bralatra.Sdk.Spark.CrossChainRoutePair>.Default.Equals(this.@route, other.@route) && System.Collections.Generic.EqualityComparer<System.Numerics.BigInteger>.Default.Equals(this.@amount, other.@amount) && System.Collections.Generic.EqualityComparer<Bralatra.Sdk.Spark.FeePolicy?>.Default.Equals(this.@feePolicy, other.@feePolicy) && System.Collections.Generic.EqualityComparer<uint?>.Default.Equals(this.@maxSlippageBps, other.@maxSlippageBps));
        }

        /// <summary>
        /// Copy constructor used by `with` expressions. It copies each field as-is, so
        /// reference-typed fields such as the route end up shared between the original and the
        /// copy.
        /// </summary>
        protected PreparePaymentLinkRequest(Bralatra.Sdk.Spark.PreparePaymentLinkRequest original) {
            this.@address = original.@address;
            this.@route = original.@route;
            this.@amount = original.@amount;
            this.@feePolicy = original.@feePolicy;
            this.@maxSlippageBps = original.@maxSlippageBps;
        }
        /// <summary>
        /// Outputs fields in constructor order, which lets callers write var (address, route,
        /// amount, feePolicy, slippage) = request.
        /// </summary>
        public void Deconstruct(out string @address, out Bralatra.Sdk.Spark.CrossChainRoutePair @route, out System.Numerics.BigInteger @amount, out Bralatra.Sdk.Spark.FeePolicy? @feePolicy, out uint? @maxSlippageBps) {
            @address = this.@address;
            @route = this.@route;
            @amount = this.@amount;
            @feePolicy = this.@feePolicy;
            @maxSlippageBps = this.@maxSlippageBps;
        }
    }
    /// <summary>
    /// Serializes PreparePaymentLinkRequest field by field through per-type converters, each a
    /// static singleton.
    /// </summary>
    internal class FfiConverterTypePreparePaymentLinkRequest : FfiConverterRustBuffer<Bralatra.Sdk.Spark.PreparePaymentLinkRequest> {
        /// <summary>
        /// Shared stateless instance. All methods take the stream or value as arguments, so one
        /// instance serves every call.
        /// </summary>
        public static FfiConverterTypePreparePaymentLinkRequest INSTANCE = new FfiConverterTypePreparePaymentLinkRequest();

        /// <summary>
        /// C# evaluates arguments left to right, so the five reads consume the stream in parameter
        /// order. That order must match Write exactly or later fields decode from the wrong bytes.
        /// </summary>
        public override Bralatra.Sdk.Spark.PreparePaymentLinkRequest Read(BigEndianStream stream) {
            return new Bralatra.Sdk.Spark.PreparePaymentLinkRequest(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterTypeCrossChainRoutePair.INSTANCE.Read(stream),
                FfiConverterTypeu128.INSTANCE.Read(stream),
                FfiConverterOptionalTypeFeePolicy.INSTANCE.Read(stream),
                FfiConverterOptionalUInt32.INSTANCE.Read(stream)
            );
        }
        /// <summary>
        /// Total byte count is the sum of each field's encoded size. Optional fields contribute
        /// their converter's size for both the null and the present case, so the total varies with
        /// which options are set.
        /// </summary>
        public override int AllocationSize(Bralatra.Sdk.Spark.PreparePaymentLinkRequest value) {
            return
                FfiConverterString.INSTANCE.AllocationSize(value.@address) +
                FfiConverterTypeCrossChainRoutePair.INSTANCE.AllocationSize(value.@route) +
                FfiConverterTypeu128.INSTANCE.AllocationSize(value.@amount) +
                FfiConverterOptionalTypeFeePolicy.INSTANCE.AllocationSize(value.@feePolicy) +
                FfiConverterOptionalUInt32.INSTANCE.AllocationSize(value.@maxSlippageBps);
        }

        /// <summary>
        /// Emits fields in the same order Read consumes them and AllocationSize counts them.
        /// </summary>
        public override void Write(Bralatra.Sdk.Spark.PreparePaymentLinkRequest value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.@address, stream);
            FfiConverterTypeCrossChainRoutePair.INSTANCE.Write(value.@route, stream);
            FfiConverterTypeu128.INSTANCE.Write(value.@amount, stream);
            FfiConverterOptionalTypeFeePolicy.INSTANCE.Write(value.@feePolicy, stream);
            FfiConverterOptionalUInt32.INSTANCE.Write(value.@maxSlippageBps, stream);
        }
    }


    /// <summary>
    /// Result of payment-link preparation. It carries the link, the sat amount, the estimated
    /// output amount and asset, an optional service fee asset with its decimals, and an expiry
    /// string.
    /// </summary>
    public record PreparePaymentLinkResponse
        : System.IEquatable<PreparePaymentLinkResponse?> {
        public string @url { get; init; }
        /// <summary>
        /// A ulong, so it is written with the 64-bit converter, while the two BigInteger fields use
        /// the u128 converter.
        /// </summary>
        public ulong @amountSats { get; init; }
        public System.Numerics.BigInteger @estimatedOut { get; init; }
        public string @asset { get; init; }
        public System.Numerics.BigInteger @serviceFeeAmount { get; init; }
        /// <summary>
        /// Null means no service fee asset was given. It is encoded through the optional-string
        /// converter, unlike asset, which is always present.
        /// </summary>
        public string? @serviceFeeAsset { get; init; }
        public uint? @serviceFeeAssetDecimals { get; init; }
        /// <summary>
        /// Kept as a string and compared ordinally by the default string comparer. No date parsing
        /// happens in this record.
        /// </summary>
        public string @expiresAt { get; init; }

        public PreparePaymentLinkResponse(string @url, ulong @amountSats, System.Numerics.BigInteger @estimatedOut, string @asset, System.Numerics.BigInteger @serviceFeeAmount, string? @serviceFeeAsset, uint? @serviceFeeAssetDecimals, string @expiresAt) {
            this.@url = @url;
            this.@amountSats = @amountSats;
            this.@estimatedOut = @estimatedOut;
            this.@asset = @asset;
            this.@serviceFeeAmount = @serviceFeeAmount;
            this.@serviceFeeAsset = @serviceFeeAsset;
            this.@serviceFeeAssetDecimals = @serviceFeeAssetDecimals;
            this.@expiresAt = @expiresAt;
        }
        /// <summary>
        /// Same "name = value, " layout as the request. url and amountSats are printed
        /// unconditionally, and the two nullable fields print empty when null.
        /// </summary>
        protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append("url = "); builder.Append(((object)@url)); builder.Append(", ");
            builder.Append("amountSats = "); builder.Append(((object)@amountSats)); builder.Append(", ");
            builder.Append("estimatedOut = "); builder.Append(((object)@estimatedOut)); builder.Append(", ");
            builder.Append("asset = "); builder.Append(((object?)@asset)); builder.Append(", ");
            builder.Append("serviceFeeAmount = "); builder.Append(((object)@serviceFeeAmount)); builder.Append(", ");
            builder.Append("serviceFeeAsset = "); builder.Append(((object?)@serviceFeeAsset)); builder.Append(", ");
            // A null serviceFeeAssetDecimals prints "serviceFeeAssetDecimals = " followed directly
            // by ", ".
            builder.Append("serviceFeeAssetDecimals = "); builder.Append(@serviceFeeAssetDecimals); builder.Append(", ");
            builder.Append("expiresAt = "); builder.Append(((object?)@expiresAt));
            return true;
        }
        public override string ToString() {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("PreparePaymentLinkResponse");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder)) {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }
        public override int GetHashCode() {
            // Hash over the type and all eight fields in declaration order with the same
            // multiply-and-add fold. The two BigInteger fields hash by numeric value, so equal
            // amounts hash alike whatever their source.
            return (((((((System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this.@url)) * -1521134295 + System.Collections.Generic.EqualityComparer<ulong>.Default.GetHashCode(this.@amountSats)) * -1521134295 + System.Collections.Generic.EqualityComparer<System.Numerics.BigInteger>.Default.GetHashCode(this.@estimatedOut)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this.@asset)) * -1521134295 + System.Collections.Generic.EqualityComparer<System.Numerics.BigInteger>.Default.GetHashCode(this.@serviceFeeAmount)) * -1521134295 + System.Collections.Generic.EqualityComparer<string?>.Default.GetHashCode(this.@serviceFeeAsset)) * -1521134295 + System.Collections.Generic.EqualityComparer<uint?>.Default.GetHashCode(this.@serviceFeeAssetDecimals)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this.@expiresAt);
        }
        public virtual bool Equals(Bralatra.Sdk.Spark.PreparePaymentLinkResponse? other) {
            // Short-circuits left to right, so the first differing field ends the comparison.
            // String fields compare by ordinal content, and the nullable ones treat null as equal
            // only to null.
            return ((object)this == (object?)other) || ((object?)other != null && EqualityContract == other.EqualityContract && System.Collections.Generic.EqualityComparer<string>.Default.Equals(this.@url, other.@url) && System.Collections.Generic.EqualityComparer<ulong>.Default.Equals(this.@amountSats, other.@amountSats) && System.Collections.Generic.EqualityComparer<System.Numerics.BigInteger>.Default.Equals(this.@estimatedOut, other.@estimatedOut) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(this.@asset, other.@asset) && System.Collections.Generic.EqualityComparer<System.Numerics.BigInteger>.Default.Equals(this.@serviceFeeAmount, other.@serviceFeeAmount) && System.Collections.Generic.EqualityComparer<string?>.Default.Equals(this.@serviceFeeAsset, other.@serviceFeeAsset) && System.Collections.Generic.EqualityComparer<uint?>.Default.Equals(this.@serviceFeeAssetDecimals, other.@serviceFeeAssetDecimals) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(this.@expiresAt, other.@expiresAt));
        }

        /// <summary>
        /// Backs `with` expressions. Every field is either a value type or an immutable string, so
        /// the copy can diverge from the original only through the init setters.
        /// </summary>
        protected PreparePaymentLinkResponse(Bralatra.Sdk.Spark.PreparePaymentLinkResponse original) {
            this.@url = original.@url;
            this.@amountSats = original.@amountSats;
            this.@estimatedOut = original.@estimatedOut;
            this.@asset = original.@asset;
            this.@serviceFeeAmount = original.@serviceFeeAmount;
            this.@serviceFeeAsset = original.@serviceFeeAsset;
            this.@serviceFeeAssetDecimals = original.@serviceFeeAssetDecimals;
            this.@expiresAt = original.@expiresAt;
        }
        /// <summary>
        /// Eight outputs in constructor order, which lets a caller destructure the response
        /// positionally.
        /// </summary>
        public void Deconstruct(out string @url, out ulong @amountSats, out System.Numerics.BigInteger @estimatedOut, out string @asset, out System.Numerics.BigInteger @serviceFeeAmount, out string? @serviceFeeAsset, out uint? @serviceFeeAssetDecimals, out string @expiresAt) {
            @url = this.@url;
            @amountSats = this.@amountSats;
            @estimatedOut = this.@estimatedOut;
            @asset = this.@asset;
            @serviceFeeAmount = this.@serviceFeeAmount;
            @serviceFeeAsset = this.@serviceFeeAsset;
            @serviceFeeAssetDecimals = this.@serviceFeeAssetDecimals;
            @expiresAt = this.@expiresAt;
        }
    }
    /// <summary>
    /// Converter for PreparePaymentLinkResponse. Field order across Read, AllocationSize and Write
    /// is url, amountSats, estimatedOut, asset, serviceFeeAmount, serviceFeeAsset,
    /// serviceFeeAssetDecimals, expiresAt.
    /// </summary>
    internal class FfiConverterTypePreparePaymentLinkResponse : FfiConverterRustBuffer<Bralatra.Sdk.Spark.PreparePaymentLinkResponse> {
        public static FfiConverterTypePreparePaymentLinkResponse INSTANCE = new FfiConverterTypePreparePaymentLinkResponse();

        /// <summary>
        /// Three plain strings and one optional string are read at different positions. Moving one
        /// of them would still compile, because the types match, but it would shift the values into
        /// the wrong fields.
        /// </summary>
        public override Bralatra.Sdk.Spark.PreparePaymentLinkResponse Read(BigEndianStream stream) {
            return new Bralatra.Sdk.Spark.PreparePaymentLinkResponse(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterUInt64.INSTANCE.Read(stream),
                FfiConverterTypeu128.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterTypeu128.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterOptionalUInt32.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream)
            );
        }
        /// <summary>
        /// Byte count is the sum over all eight fields, so the buffer size depends on string
        /// lengths and on whether the optional fields are present.
        /// </summary>
        public override int AllocationSize(Bralatra.Sdk.Spark.PreparePaymentLinkResponse value) {
            return
                FfiConverterString.INSTANCE.AllocationSize(value.@url) +
                FfiConverterUInt64.INSTANCE.AllocationSize(value.@amountSats) +
                FfiConverterTypeu128.INSTANCE.AllocationSize(value.@estimatedOut) +
                FfiConverterString.INSTANCE.AllocationSize(value.@asset) +
                FfiConverterTypeu128.INSTANCE.AllocationSize(value.@serviceFeeAmount) +
                FfiConverterOptionalString.INSTANCE.AllocationSize(value.@serviceFeeAsset) +
                FfiConverterOptionalUInt32.INSTANCE.AllocationSize(value.@serviceFeeAssetDecimals) +
                FfiConverterString.INSTANCE.AllocationSize(value.@expiresAt);
        }

        /// <summary>
        /// Writes in the same order Read decodes. Any new field must be appended in the same
        /// position in all three methods.
        /// </summary>
        public override void Write(Bralatra.Sdk.Spark.PreparePaymentLinkResponse value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.@url, stream);
            FfiConverterUInt64.INSTANCE.Write(value.@amountSats, stream);
            FfiConverterTypeu128.INSTANCE.Write(value.@estimatedOut, stream);
            FfiConverterString.INSTANCE.Write(value.@asset, stream);
            FfiConverterTypeu128.INSTANCE.Write(value.@serviceFeeAmount, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.@serviceFeeAsset, stream);
            FfiConverterOptionalUInt32.INSTANCE.Write(value.@serviceFeeAssetDecimals, stream);
            FfiConverterString.INSTANCE.Write(value.@expiresAt, stream);
        }
    }


    /// <summary>
    /// Input for preparing a pull payment: the payer address, the token identifier and an array of
    /// receivers.
    /// </summary>
    public record PreparePullPaymentRequest
        : System.IEquatable<PreparePullPaymentRequest?> {
        public string @payerAddress { get; init; }
        public string @tokenIdentifier { get; init; }
        /// <summary>
        /// Stored as the caller's array without copying, so later changes to its elements are
        /// visible through this record and any `with` copy.
        /// </summary>
        public Bralatra.Sdk.Spark.PullReceiver[] @receivers { get; init; }

        public PreparePullPaymentRequest(string @payerAddress, string @tokenIdentifier, Bralatra.Sdk.Spark.PullReceiver[] @receivers) {
            this.@payerAddress = @payerAddress;
            this.@tokenIdentifier = @tokenIdentifier;
            this.@receivers = @receivers;
        }
        protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append("payerAddress = "); builder.Append(((object)@payerAddress)); builder.Append(", ");
            builder.Append("tokenIdentifier = "); builder.Append(((object)@tokenIdentifier)); builder.Append(", ");
            // The array is appended via object.ToString, which prints the array's type name, not
            // its elements.
            builder.Append("receivers = "); builder.Append(((object)@receivers));
            return true;
        }
        public override string ToString() {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("PreparePullPaymentRequest");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder)) {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }
        public override int GetHashCode() {
            // The receivers term uses the array's reference hash, so two requests built with
            // separate arrays holding equal receivers usually hash differently.
            return ((System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this.@payerAddress)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this.@tokenIdentifier)) * -1521134295 + System.Collections.Generic.EqualityComparer<Bralatra.Sdk.Spark.PullReceiver[]>.Default.GetHashCode(this.@receivers);
        }
        public virtual bool Equals(Bralatra.Sdk.Spark.PreparePullPaymentRequest? other) {
            // Array comparison is by reference. Two requests are equal only if they share the same
            // receivers array instance, even when the contents match.
            return ((object)this == (object?)other) || ((object?)other != null && EqualityContract == other.EqualityContract && System.Collections.Generic.EqualityComparer<string>.Default.Equals(this.@payerAddress, other.@payerAddress) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(this.@tokenIdentifier, other.@tokenIdentifier) && System.Collections.Generic.EqualityComparer<Bralatra.Sdk.Spark.PullReceiver[]>.Default.Equals(this.@receivers, other.@receivers));
        }

        /// <summary>
        /// Copies the array reference, so a `with` copy shares its receivers array with the
        /// original.
        /// </summary>
        protected PreparePullPaymentRequest(Bralatra.Sdk.Spark.PreparePullPaymentRequest original) {
            this.@payerAddress = original.@payerAddress;
            this.@tokenIdentifier = original.@tokenIdentifier;
            this.@receivers = original.@receivers;
        }
        public void Deconstruct(out string @payerAddress, out string @tokenIdentifier, out Bralatra.Sdk.Spark.PullReceiver[] @receivers) {
            @payerAddress = this.@payerAddress;
            @tokenIdentifier = this.@tokenIdentifier;
            @receivers = this.@receivers;
        }
    }
    /// <summary>
    /// Converter for PreparePullPaymentRequest. The receivers array goes through the PullReceiver
    /// sequence converter, which handles its own element count.
    /// </summary>
    internal class FfiConverterTypePreparePullPaymentRequest : FfiConverterRustBuffer<Bralatra.Sdk.Spark.PreparePullPaymentRequest> {
        public static FfiConverterTypePreparePullPaymentRequest INSTANCE = new FfiConverterTypePreparePullPaymentRequest();

        /// <summary>
        /// Reads payerAddress, then tokenIdentifier, then the receiver sequence. The two leading
        /// strings are told apart only by position.
        /// </summary>
        public override Bralatra.Sdk.Spark.PreparePullPaymentRequest Read(BigEndianStream stream) {
            return new Bralatra.Sdk.Spark.PreparePullPaymentRequest(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterSequenceTypePullReceiver.INSTANCE.Read(stream)
            );
        }
        /// <summary>
        /// Adds both string sizes to the sequence's size, so the result grows with the number and
        /// size of receivers.
        /// </summary>
        public override int AllocationSize(Bralatra.Sdk.Spark.PreparePullPaymentRequest value) {
            return
                FfiConverterString.INSTANCE.AllocationSize(value.@payerAddress) +
                FfiConverterString.INSTANCE.AllocationSize(value.@tokenIdentifier) +
                FfiConverterSequenceTypePullReceiver.INSTANCE.AllocationSize(value.@receivers);
        }

        /// <summary>
        /// Write order mirrors Read. Swapping the two string writes would still compile, but payer
        /// and token would be exchanged on the other side.
        /// </summary>
        public override void Write(Bralatra.Sdk.Spark.PreparePullPaymentRequest value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.@payerAddress, stream);
            FfiConverterString.INSTANCE.Write(value.@tokenIdentifier, stream);
            FfiConverterSequenceTypePullReceiver.INSTANCE.Write(value.@receivers, stream);
        }
    }


    /// <summary>
    /// Result of pull-payment preparation. It echoes the request's payer, token and receivers, and
    /// adds an amount, an allowance id, an expiry and an opaque pullContext byte array.
    /// </summary>
    public record PreparePullPaymentResponse
        : System.IEquatable<PreparePullPaymentResponse?> {
        public string @payerAddress { get; init; }
        public string @tokenIdentifier { get; init; }
        public Bralatra.Sdk.Spark.PullReceiver[] @receivers { get; init; }
        /// <summary>
        /// Arbitrary-precision amount, compared and hashed by numeric value.
        /// </summary>
        public System.Numerics.BigInteger @amount { get; init; }
        public string @allowanceId { get; init; }
        /// <summary>
        /// Stored as a plain ulong. No unit or epoch is applied anywhere in this record.
        /// </summary>
        public ulong @expiryTime { get; init; }
        /// <summary>
        /// Raw bytes kept as given. Like receivers, it is a mutable array shared with any copy.
        /// </summary>
        public byte[] @pullContext { get; init; }

        public PreparePullPaymentResponse(string @payerAddress, string @tokenIdentifier, Bralatra.Sdk.Spark.PullReceiver[] @receivers, System.Numerics.BigInteger @amount, string @allowanceId, ulong @expiryTime, byte[] @pullContext) {
            this.@payerAddress = @payerAddress;
            this.@tokenIdentifier = @tokenIdentifier;
            this.@receivers = @receivers;
            this.@amount = @amount;
            this.@allowanceId = @allowanceId;
            this.@expiryTime = @expiryTime;
            this.@pullContext = @pullContext;
        }
        protected virtual bool PrintMembers(System.Text.StringBuilder builder) {
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append("payerAddress = "); builder.Append(((object)@payerAddress)); builder.Append(", ");
            builder.Append("tokenIdentifier = "); builder.Append(((object)@tokenIdentifier)); builder.Append(", ");
            builder.Append("receivers = "); builder.Append(((object)@receivers)); builder.Append(", ");
            builder.Append("amount = "); builder.Append(((object)@amount)); builder.Append(", ");
            builder.Append("allowanceId = "); builder.Append(((object)@allowanceId)); builder.Append(", ");
            builder.Append("expiryTime = "); builder.Append(((object)@expiryTime)); builder.Append(", ");
            // Both arrays print as their type names, so the text shows neither the receivers nor
            // the context bytes.
            builder.Append("pullContext = "); builder.Append(((object)@pullContext));
            return true;
        }
        public override string ToString() {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("PreparePullPaymentResponse");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder)) {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }
        public override int GetHashCode() {
            // The receivers and pullContext terms use reference hashes, so responses with equal
            // array contents but distinct instances generally hash differently.
            return ((((((System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this.@payerAddress)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this.@tokenIdentifier)) * -1521134295 + System.Collections.Generic.EqualityComparer<Bralatra.Sdk.Spark.PullReceiver[]>.Default.GetHashCode(this.@receivers)) * -1521134295 + System.Collections.Generic.EqualityComparer<System.Numerics.BigInteger>.Default.GetHashCode(this.@amount)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this.@allowanceId)) * -1521134295 + System.Collections.Generic.EqualityComparer<ulong>.Default.GetHashCode(this.@expiryTime)) * -1521134295 + System.Collections.Generic.EqualityComparer<byte[]>.Default.GetHashCode(this.@pullContext);
        }
        public virtual bool Equals(Bralatra.Sdk.Spark.PreparePullPaymentResponse? other) {
            // receivers and pullContext compare by reference, so two responses with identical
            // bytes in separate arrays are not equal. Compare contents explicitly when that
            // matters.
            return ((object)this == (object?)other) || ((object?)other != null && EqualityContract == other.EqualityContract && System.Collections.Generic.EqualityComparer<string>.Default.Equals(this.@payerAddress, other.@payerAddress) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(this.@tokenIdentifier, other.@tokenIdentifier) && System.Collections.Generic.EqualityComparer<Bralatra.Sdk.Spark.PullReceiver[]>.Default.Equals(this.@receivers, other.@receivers) && System.Collections.Generic.EqualityComparer<System.Numerics.BigInteger>.Default.Equals(this.@amount, other.@amount) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(this.@allowanceId, other.@allowanceId) && System.Collections.Generic.EqualityComparer<ulong>.Default.Equals(this.@expiryTime, other.@expiryTime) && System.Collections.Generic.EqualityComparer<byte[]>.Default.Equals(this.@pullContext, other.@pullContext));
        }

        /// <summary>
        /// Shallow copy: both arrays are shared between the original and the `with` result, so
        /// writing into one array's elements affects both.
        /// </summary>
        protected PreparePullPaymentResponse(Bralatra.Sdk.Spark.PreparePullPaymentResponse original) {
            this.@payerAddress = original.@payerAddress;
            this.@tokenIdentifier = original.@tokenIdentifier;
            this.@receivers = original.@receivers;
            this.@amount = original.@amount;
            this.@allowanceId = original.@allowanceId;
            this.@expiryTime = original.@expiryTime;
            this.@pullContext = original.@pullContext;
        }
        /// <summary>
        /// Seven outputs in constructor order. The arrays come out as the same instances the record
        /// holds.
        /// </summary>
        public void Deconstruct(out string @payerAddress, out string @tokenIdentifier, out Bralatra.Sdk.Spark.PullReceiver[] @receivers, out System.Numerics.BigInteger @amount, out string @allowanceId, out ulong @expiryTime, out byte[] @pullContext) {
            @payerAddress = this.@payerAddress;
            @tokenIdentifier = this.@tokenIdentifier;
            @receivers = this.@receivers;
            @amount = this.@amount;
            @allowanceId = this.@allowanceId;
            @expiryTime = this.@expiryTime;
            @pullContext = this.@pullContext;
        }
    }
}
