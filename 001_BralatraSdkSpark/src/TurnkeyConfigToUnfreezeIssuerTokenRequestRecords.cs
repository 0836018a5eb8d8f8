/*
 * Defines three immutable records that cross a native boundary: a client configuration, the retry
 * settings nested in it, and a request carrying one address. Each record is paired with a
 * converter that turns it into a big-endian byte stream and back. The converter's Read,
 * AllocationSize and Write walk the fields in one fixed order, and the stream carries no field
 * names or tags, so that order is the whole contract. Nested and nullable fields are handed to
 * other converters, such as the retry converter defined here and the Optional converters, which
 * accept absent values.
 */
namespace Bralatra.Sdk.Spark {
    /// <summary>
    /// Holds eleven settings in readonly backing fields. As a record it gets value equality from
    /// the compiler, comparing every instance field, including the private key string. Copies with
    /// one field changed come from a with-expression through the init accessors.
    /// </summary>
    public record TurnkeyConfig {
        private readonly string _baseUrl;
        private readonly string _organizationId;
        private readonly string _apiPublicKey;
        private readonly string _apiPrivateKey;
        private readonly string _walletId;
        private readonly Network _network;
        private readonly System.Nullable<uint> _accountNumber;
        private readonly string _identityPublicKey;
        private readonly TurnkeyRetryConfig _retry;
        private readonly System.Nullable<uint> _maxRps;
        private readonly ProxyConfig _proxy;
        /// <summary>
        /// Stores each argument exactly as given, with no null or range checks. The parameter order
        /// is the order in which FfiConverterTypeTurnkeyConfig.Read consumes the stream, so
        /// reordering parameters silently swaps decoded values of the same type. Only maxRps and
        /// proxy have defaults. Read may still pass null for baseUrl, identityPublicKey and retry,
        /// because it decodes them with Optional converters.
        /// </summary>
        public TurnkeyConfig(string baseUrl, string organizationId, string apiPublicKey, string apiPrivateKey, string walletId, Network network, System.Nullable<uint> accountNumber, string identityPublicKey, TurnkeyRetryConfig retry, System.Nullable<uint> maxRps = default, ProxyConfig proxy = null) {
            _baseUrl = baseUrl;
            _organizationId = organizationId;
            _apiPublicKey = apiPublicKey;
            _apiPrivateKey = apiPrivateKey;
            _walletId = walletId;
            _network = network;
            _accountNumber = accountNumber;
            _identityPublicKey = identityPublicKey;
            _retry = retry;
            _maxRps = maxRps;
            _proxy = proxy;
        }
        /// <summary>
        /// Converters go through these lowercase properties, not the fields. The init accessor lets
        /// a with-expression replace this value while the record copies the rest.
        /// </summary>
        public string baseUrl {
            get {
                return this._baseUrl;
            }
            init {
                this._baseUrl = value;
            }
        }
        public string organizationId {
            get {
                return this._organizationId;
            }
            init {
                this._organizationId = value;
            }
        }
        public string apiPublicKey {
            get {
                return this._apiPublicKey;
            }
            init {
                this._apiPublicKey = value;
            }
        }
        public string apiPrivateKey {
            get {
                return this._apiPrivateKey;
            }
            init {
                this._apiPrivateKey = value;
            }
        }
        public string walletId {
            get {
                return this._walletId;
            }
            init {
                this._walletId = value;
            }
        }
        public Network network {
            get {
                return this._network;
            }
            init {
                this._network = value;
            }
        }
        /// <summary>
        /// Nullable because the converter encodes it through FfiConverterOptionalUInt32. Null and
        /// zero are distinct values here and stay distinct across the boundary.
        /// </summary>
        public System.Nullable<uint> accountNumber {
            get {
                return this._accountNumber;
            }
            init {
                this._accountNumber = value;
            }
        }
        public string identityPublicKey {
            get {
                return this._identityPublicKey;
            }
            init {
                this._identityPublicKey = value;
            }
        }
        public TurnkeyRetryConfig retry {
            get {
                return this._retry;
            }
            init {
                this._retry = value;
            }
        }
        /// <summary>
        /// Also optional on the wire; omitting it from the constructor leaves it null.
        /// </summary>
        public System.Nullable<uint> maxRps {
            get {
                return this._maxRps;
            }
            init {
                this._maxRps = value;
            }
        }
        public ProxyConfig proxy {
            get {
                return this._proxy;
            }
            init {
                this._proxy = value;
            }
        }
        /// <summary>
        /// Outputs the fields in constructor order, so a positional deconstruction lines up with
        /// the arguments a caller would pass to rebuild the record.
        /// </summary>
        public void Deconstruct(out string baseUrl, out string organizationId, out string apiPublicKey, out string apiPrivateKey, out string walletId, out Network network, out System.Nullable<uint> accountNumber, out string identityPublicKey, out TurnkeyRetryConfig retry, out System.Nullable<uint> maxRps, out ProxyConfig proxy) {
            baseUrl = this.baseUrl;
            organizationId = this.organizationId;
            apiPublicKey = this.apiPublicKey;
            apiPrivateKey = this.apiPrivateKey;
            walletId = this.walletId;
            network = this.network;
            accountNumber = this.accountNumber;
            identityPublicKey = this.identityPublicKey;
            retry = this.retry;
            maxRps = this.maxRps;
            proxy = this.proxy;
        }
    }
    /// <summary>
    /// Stateless converter, shared through the single static INSTANCE. All three methods must agree
    /// field by field on order and on which sub-converter handles each field.
    /// </summary>
    class FfiConverterTypeTurnkeyConfig : FfiConverterRustBuffer<TurnkeyConfig> {
        public static FfiConverterTypeTurnkeyConfig INSTANCE = new FfiConverterTypeTurnkeyConfig();
        
        /// <summary>
        /// C# evaluates arguments left to right, so the stream is consumed in exactly this argument
        /// order. Any mismatch with Write shifts every later field onto the wrong bytes, and no
        /// check here would catch that.
        /// </summary>
        override public TurnkeyConfig Read(BigEndianStream stream) {
            return new TurnkeyConfig(
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterTypeNetwork.INSTANCE.Read(stream),
                FfiConverterOptionalUInt32.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream),
                FfiConverterOptionalTypeTurnkeyRetryConfig.INSTANCE.Read(stream),
                FfiConverterOptionalUInt32.INSTANCE.Read(stream),
                FfiConverterOptionalTypeProxyConfig.INSTANCE.Read(stream)
            );
        }
        
        /// <summary>
        /// Returns the byte count Write will emit, as the sum of each field's size under the same
        /// converter Write uses. Changing a field's converter in only one of these methods makes
        /// the reported size disagree with the bytes actually written.
        /// </summary>
        override public int AllocationSize(TurnkeyConfig value) {
            return
                FfiConverterOptionalString.INSTANCE.AllocationSize(value.baseUrl) +
                FfiConverterString.INSTANCE.AllocationSize(value.organizationId) +
                FfiConverterString.INSTANCE.AllocationSize(value.apiPublicKey) +
                FfiConverterString.INSTANCE.AllocationSize(value.apiPrivateKey) +
                FfiConverterString.INSTANCE.AllocationSize(value.walletId) +
                FfiConverterTypeNetwork.INSTANCE.AllocationSize(value.network) +
                FfiConverterOptionalUInt32.INSTANCE.AllocationSize(value.accountNumber) +
                FfiConverterOptionalString.INSTANCE.AllocationSize(value.identityPublicKey) +
                FfiConverterOptionalTypeTurnkeyRetryConfig.INSTANCE.AllocationSize(value.retry) +
                FfiConverterOptionalUInt32.INSTANCE.AllocationSize(value.maxRps) +
                FfiConverterOptionalTypeProxyConfig.INSTANCE.AllocationSize(value.proxy);
        }
        
        /// <summary>
        /// Writes the fields in Read's order. baseUrl and identityPublicKey go through the optional
        /// string converter, so null is accepted there. organizationId, apiPublicKey, apiPrivateKey
        /// and walletId use the plain string converter.
        /// </summary>
        override public void Write(TurnkeyConfig value, BigEndianStream stream) {
            FfiConverterOptionalString.INSTANCE.Write(value.baseUrl, stream);
            FfiConverterString.INSTANCE.Write(value.organizationId, stream);
            FfiConverterString.INSTANCE.Write(value.apiPublicKey, stream);
            FfiConverterString.INSTANCE.Write(value.apiPrivateKey, stream);
            FfiConverterString.INSTANCE.Write(value.walletId, stream);
            FfiConverterTypeNetwork.INSTANCE.Write(value.network, stream);
            FfiConverterOptionalUInt32.INSTANCE.Write(value.accountNumber, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.identityPublicKey, stream);
            FfiConverterOptionalTypeTurnkeyRetryConfig.INSTANCE.Write(value.retry, stream);
            FfiConverterOptionalUInt32.INSTANCE.Write(value.maxRps, stream);
            FfiConverterOptionalTypeProxyConfig.INSTANCE.Write(value.proxy, stream);
        }
    }
    
    /// <summary>
    /// Groups five numeric retry and timeout values. Nothing here checks them, so zero, a
    /// multiplier below one or a maxDelayMs smaller than initialDelayMs are all kept as given.
    /// </summary>
    public record TurnkeyRetryConfig {
        private readonly ulong _initialDelayMs;
        private readonly double _multiplier;
        private readonly ulong _maxDelayMs;
        private readonly uint _maxRetries;
        private readonly ulong _requestTimeoutMs;
        /// <summary>
        /// Arguments map one to one onto fields in the same order the retry converter reads them.
        /// </summary>
        public TurnkeyRetryConfig(ulong initialDelayMs, double multiplier, ulong maxDelayMs, uint maxRetries, ulong requestTimeoutMs) {
            _initialDelayMs = initialDelayMs;
            _multiplier = multiplier;
            _maxDelayMs = maxDelayMs;
            _maxRetries = maxRetries;
            _requestTimeoutMs = requestTimeoutMs;
        }
        public ulong initialDelayMs {
            get {
                return this._initialDelayMs;
            }
            init {
                this._initialDelayMs = value;
            }
        }
        public double multiplier {
            get {
                return this._multiplier;
            }
            init {
                this._multiplier = value;
            }
        }
        public ulong maxDelayMs {
            get {
                return this._maxDelayMs;
            }
            init {
                this._maxDelayMs = value;
            }
        }
        public uint maxRetries {
            get {
                return this._maxRetries;
            }
            init {
                this._maxRetries = value;
            }
        }
        public ulong requestTimeoutMs {
            get {
                return this._requestTimeoutMs;
            }
            init {
                this._requestTimeoutMs = value;
            }
        }
        /// <summary>
        /// Mirrors the constructor order for positional deconstruction.
        /// </summary>
        public void Deconstruct(out ulong initialDelayMs, out double multiplier, out ulong maxDelayMs, out uint maxRetries, out ulong requestTimeoutMs) {
            initialDelayMs = this.initialDelayMs;
            multiplier = this.multiplier;
            maxDelayMs = this.maxDelayMs;
            maxRetries = this.maxRetries;
            requestTimeoutMs = this.requestTimeoutMs;
        }
    }
    /// <summary>
    /// Every field is a fixed-width primitive and none is optional, so the encoded size does not
    /// depend on the values. If the primitive converters use natural widths, the size is 8+8+8+4+8
    /// = 36 bytes.
    /// </summary>
    class FfiConverterTypeTurnkeyRetryConfig : FfiConverterRustBuffer<TurnkeyRetryConfig> {
        public static FfiConverterTypeTurnkeyRetryConfig INSTANCE = new FfiConverterTypeTurnkeyRetryConfig();
        
        /// <summary>
        /// The fourth value is read as a 32-bit integer, matching the uint maxRetries field.
        /// Reading it as 64-bit would misalign requestTimeoutMs after it.
        /// </summary>
        override public TurnkeyRetryConfig Read(BigEndianStream stream) {
            return new TurnkeyRetryConfig(
                FfiConverterUInt64.INSTANCE.Read(stream),
                FfiConverterDouble.INSTANCE.Read(stream),
                FfiConverterUInt64.INSTANCE.Read(stream),
                FfiConverterUInt32.INSTANCE.Read(stream),
                FfiConverterUInt64.INSTANCE.Read(stream)
            );
        }
        
        /// <summary>
        /// Adds the five primitive sizes in the same sequence Write emits them.
        /// </summary>
        override public int AllocationSize(TurnkeyRetryConfig value) {
            return
                FfiConverterUInt64.INSTANCE.AllocationSize(value.initialDelayMs) +
                FfiConverterDouble.INSTANCE.AllocationSize(value.multiplier) +
                FfiConverterUInt64.INSTANCE.AllocationSize(value.maxDelayMs) +
                FfiConverterUInt32.INSTANCE.AllocationSize(value.maxRetries) +
                FfiConverterUInt64.INSTANCE.AllocationSize(value.requestTimeoutMs);
        }
        
        /// <summary>
        /// Emits the values in constructor order. The double multiplier goes through
        /// FfiConverterDouble between the first two unsigned 64-bit values.
        /// </summary>
        override public void Write(TurnkeyRetryConfig value, BigEndianStream stream) {
            FfiConverterUInt64.INSTANCE.Write(value.initialDelayMs, stream);
            FfiConverterDouble.INSTANCE.Write(value.multiplier, stream);
            FfiConverterUInt64.INSTANCE.Write(value.maxDelayMs, stream);
            FfiConverterUInt32.INSTANCE.Write(value.maxRetries, stream);
            FfiConverterUInt64.INSTANCE.Write(value.requestTimeoutMs, stream);
        }
    }
    
    /// <summary>
    /// Carries one address string. The record itself applies no format checks to it.
    /// </summary>
    public record UnfreezeIssuerTokenRequest {
        private readonly string _address;
        public UnfreezeIssuerTokenRequest(string address) {
            _address = address;
        }
        public string address {
            get {
                return this._address;
            }
            init {
                this._address = value;
            }
        }
        /// <summary>
        /// A one-value Deconstruct cannot drive a tuple-style deconstruction, but it does enable
        /// positional patterns such as matching UnfreezeIssuerTokenRequest(var address).
        /// </summary>
        public void Deconstruct(out string address) {
            address = this.address;
        }
    }
    /// <summary>
    /// Converter whose whole encoding is the single address string.
    /// </summary>
    class FfiConverterTypeUnfreezeIssuerTokenRequest : FfiConverterRustBuffer<UnfreezeIssuerTokenRequest> {
        public static FfiConverterTypeUnfreezeIssuerTokenRequest INSTANCE = new FfiConverterTypeUnfreezeIssuerTokenRequest();
        
        override public UnfreezeIssuerTokenRequest Read(BigEndianStream stream) {
            return new UnfreezeIssuerTokenRequest(
                FfiConverterString.INSTANCE.Read(stream)
            );
        }
        
        /// <summary>
        /// The size is exactly that of the encoded address.
        /// </summary>
        override public int AllocationSize(UnfreezeIssuerTokenRequest value) {
            return
                FfiConverterString.INSTANCE.AllocationSize(value.address);
        }
        
        /// <summary>
        /// Uses the non-optional string converter, unlike baseUrl in TurnkeyConfig, so the address
        /// is encoded as a plain string rather than an optional one.
        /// </summary>
        override public void Write(UnfreezeIssuerTokenRequest value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.address, stream);
        }
    }
}
