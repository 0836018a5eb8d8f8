/*
 * Defines immutable request and configuration records and, for each one, a converter that moves it
 * to and from a BigEndianStream as a flat run of fields. Each record compares by value over all of
 * its fields, supports `with` copies through its protected copy constructor, and prints itself
 * through ToString and PrintMembers. Each converter's Read, AllocationSize and Write go through
 * the record's fields in one fixed order, each field handled by the converter for its type. Writer
 * and reader agree only because that order is the same in all three methods and matches the
 * constructor's parameter order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Linq;
using System.Text;

#pragma warning disable 168, 219, 414

namespace Bralatra.Sdk.Spark {
/// <summary>
/// Holds the MySQL storage settings as six values, and two instances are equal only if every field
/// matches. The constructor's parameter order is the order FfiConverterTypeMysqlStorageConfig.Read
/// consumes from the stream.
/// </summary>
public record MysqlStorageConfig:
    IEquatable<MysqlStorageConfig> {
    /// <summary>
    /// The backing fields are readonly, so only the constructors and the init accessors below can
    /// assign them, and an instance never changes after it is built.
    /// </summary>
    private readonly string _connectionString;
    private readonly uint _maxPoolSize;
    /// <summary>
    /// Nullable, so "no timeout given" (null) stays distinct from zero, and Equals treats null as
    /// equal only to null.
    /// </summary>
    private readonly ulong? _recycleTimeoutSecs;
    private readonly string? _rootCaPem;
    private readonly bool _runMigration;
    private readonly MysqlForeignKeyMode _foreignKeyMode;
    /// <summary>
    /// Stores the arguments as given with no range or null checks, so a maxPoolSize of 0 or an
    /// empty connection string is kept as is.
    /// </summary>
    public MysqlStorageConfig(string connectionString, uint maxPoolSize, ulong? recycleTimeoutSecs, string? rootCaPem, bool runMigration, MysqlForeignKeyMode foreignKeyMode) {
        this._connectionString = connectionString;
        this._maxPoolSize = maxPoolSize;
        this._recycleTimeoutSecs = recycleTimeoutSecs;
        this._rootCaPem = rootCaPem;
        this._runMigration = runMigration;
        this._foreignKeyMode = foreignKeyMode;
    }
    /// <summary>
    /// Equals compares this type along with the fields, so a derived record with the same field
    /// values does not compare equal to a plain MysqlStorageConfig.
    /// </summary>
    protected virtual System.Type EqualityContract {
        get {
            return typeof(MysqlStorageConfig);
        }
    }
    public string connectionString {
        get => _connectionString;
        init => _connectionString = value;
    }
    public uint maxPoolSize {
        get => _maxPoolSize;
        init => _maxPoolSize = value;
    }
    public ulong? recycleTimeoutSecs {
        get => _recycleTimeoutSecs;
        init => _recycleTimeoutSecs = value;
    }
    public string? rootCaPem {
        get => _rootCaPem;
        init => _rootCaPem = value;
    }
    public bool runMigration {
        get => _runMigration;
        init => _runMigration = value;
    }
    public MysqlForeignKeyMode foreignKeyMode {
        get => _foreignKeyMode;
        init => _foreignKeyMode = value;
    }

    /// <summary>
    /// Builds text such as "MysqlStorageConfig { connectionString = ..., maxPoolSize = 10, ... }".
    /// The connection string and the PEM text are copied into it verbatim.
    /// </summary>
    public override string ToString() {
        StringBuilder builder = new StringBuilder();
        builder.Append("MysqlStorageConfig");
        builder.Append(" { ");
        // PrintMembers here always returns true, so a space is always added before the closing
        // brace.
        if (PrintMembers(builder)) {
            builder.Append(" ");
        }
        builder.Append("}");
        return builder.ToString();
    }

    /// <summary>
    /// Appends "name = value" pairs separated by ", ". A null nullable value appends nothing, so
    /// with recycleTimeoutSecs and rootCaPem both null the text contains "recycleTimeoutSecs = ,
    /// rootCaPem = , runMigration = True".
    /// </summary>
    protected virtual bool PrintMembers(StringBuilder builder) {
        // Throws InsufficientExecutionStackException when the stack is nearly exhausted, rather
        // than overflowing while printing deeply nested values.
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("connectionString = ");
        builder.Append(connectionString);
        builder.Append(", maxPoolSize = ");
        builder.Append(maxPoolSize);
        builder.Append(", recycleTimeoutSecs = ");
        builder.Append(recycleTimeoutSecs);
        builder.Append(", rootCaPem = ");
        builder.Append(rootCaPem);
        builder.Append(", runMigration = ");
        builder.Append(runMigration);
        builder.Append(", foreignKeyMode = ");
        builder.Append(foreignKeyMode);
        return true;
    }

    public override int GetHashCode() {
        // Starts from the hash of EqualityContract, then for each of the six fields multiplies the
        // running value by a fixed constant and adds that field's hash. Two values that Equals
        // calls equal therefore hash alike, and swapping two field values generally changes the
        // result.
        return (((((EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(connectionString)) * -1521134295 + EqualityComparer<uint>.Default.GetHashCode(maxPoolSize)) * -1521134295 + EqualityComparer<ulong?>.Default.GetHashCode(recycleTimeoutSecs)) * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(rootCaPem)) * -1521134295 + EqualityComparer<bool>.Default.GetHashCode(runMigration)) * -1521134295 + EqualityComparer<MysqlForeignKeyMode>.Default.GetHashCode(foreignKeyMode);
    }

    public virtual bool Equals(MysqlStorageConfig? other) {
        // Returns true at once for the same reference and false for null. Otherwise both sides
        // must have the same EqualityContract and every field must match through its default
        // comparer, which compares strings ordinally and case-sensitively.
        return ((object)this == (object?)other) || ((object?)other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<string>.Default.Equals(connectionString, other.connectionString) && EqualityComparer<uint>.Default.Equals(maxPoolSize, other.maxPoolSize) && EqualityComparer<ulong?>.Default.Equals(recycleTimeoutSecs, other.recycleTimeoutSecs) && EqualityComparer<string?>.Default.Equals(rootCaPem, other.rootCaPem) && EqualityComparer<bool>.Default.Equals(runMigration, other.runMigration) && EqualityComparer<MysqlForeignKeyMode>.Default.Equals(foreignKeyMode, other.foreignKeyMode));
    }
    /// <summary>
    /// Used when a `with` expression copies the record; each field is assigned from the original,
    /// and the init accessors then apply the changed values.
    /// </summary>
    protected MysqlStorageConfig(MysqlStorageConfig original) {
        connectionString = original.connectionString;
        maxPoolSize = original.maxPoolSize;
        recycleTimeoutSecs = original.recycleTimeoutSecs;
        rootCaPem = original.rootCaPem;
        runMigration = original.runMigration;
        foreignKeyMode = original.foreignKeyMode;
    }

    /// <summary>
    /// Yields the fields in constructor order, so `var (conn, pool, recycle, ca, migrate, fk) =
    /// config;` lines up with the constructor's parameters.
    /// </summary>
    public void Deconstruct(out string connectionString, out uint maxPoolSize, out ulong? recycleTimeoutSecs, out string? rootCaPem, out bool runMigration, out MysqlForeignKeyMode foreignKeyMode) {
        connectionString = this.connectionString;
        maxPoolSize = this.maxPoolSize;
        recycleTimeoutSecs = this.recycleTimeoutSecs;
        rootCaPem = this.rootCaPem;
        runMigration = this.runMigration;
        foreignKeyMode = this.foreignKeyMode;
    }
}



/// <summary>
/// Converts MysqlStorageConfig to and from the stream as six fields with no separators. Read,
/// AllocationSize and Write must list the fields in the same order, so a change to one method needs
/// the same change to the other two.
/// </summary>
class FfiConverterTypeMysqlStorageConfig: FfiConverterRustBuffer<MysqlStorageConfig> {
    /// <summary>
    /// One shared instance that other code refers to instead of creating new converters.
    /// </summary>
    public static FfiConverterTypeMysqlStorageConfig INSTANCE = new FfiConverterTypeMysqlStorageConfig();

    public override MysqlStorageConfig Read(BigEndianStream stream) {
        // C# evaluates arguments left to right, so the fields are read from the stream in
        // constructor parameter order, matching the order Write emits them.
        return new MysqlStorageConfig(
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterUInt32.INSTANCE.Read(stream),
            FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterBoolean.INSTANCE.Read(stream),
            FfiConverterTypeMysqlForeignKeyMode.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// The total is the sum of each field's size from its own converter, so it counts exactly what
    /// Write emits, including the optional fields.
    /// </summary>
    public override int AllocationSize(MysqlStorageConfig value) {
        return
            FfiConverterString.INSTANCE.AllocationSize(value.connectionString) +
            FfiConverterUInt32.INSTANCE.AllocationSize(value.maxPoolSize) +
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.recycleTimeoutSecs) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.rootCaPem) +
            FfiConverterBoolean.INSTANCE.AllocationSize(value.runMigration) +
            FfiConverterTypeMysqlForeignKeyMode.INSTANCE.AllocationSize(value.foreignKeyMode);
    }

    /// <summary>
    /// Emits the fields in the order Read expects them: string, uint, optional ulong, optional
    /// string, bool, then the foreign key mode.
    /// </summary>
    public override void Write(MysqlStorageConfig value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.connectionString, stream);
            FfiConverterUInt32.INSTANCE.Write(value.maxPoolSize, stream);
            FfiConverterOptionalUInt64.INSTANCE.Write(value.recycleTimeoutSecs, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.rootCaPem, stream);
            FfiConverterBoolean.INSTANCE.Write(value.runMigration, stream);
            FfiConverterTypeMysqlForeignKeyMode.INSTANCE.Write(value.foreignKeyMode, stream);
    }
}


} // Bralatra.Sdk.Spark
namespace Bralatra.Sdk.Spark {

/**
 * Request object for creating a new `RestChainService`.
 */
public record NewRestChainServiceRequest:
    IEquatable<NewRestChainServiceRequest> {
    /// <summary>
    /// Null when the request carries no proxy; the constructor's default argument makes that the
    /// case for `new NewRestChainServiceRequest()`.
    /// </summary>
    private readonly ProxyConfig? _proxy;
    public NewRestChainServiceRequest(ProxyConfig? proxy = null) {
        this._proxy = proxy;
    }
    protected virtual System.Type EqualityContract {
        get {
            return typeof(NewRestChainServiceRequest);
        }
    }
    public ProxyConfig? proxy {
        get => _proxy;
        init => _proxy = value;
    }

    public override string ToString() {
        StringBuilder builder = new StringBuilder();
        builder.Append("NewRestChainServiceRequest");
        builder.Append(" { ");
        if (PrintMembers(builder)) {
            builder.Append(" ");
        }
        builder.Append("}");
        return builder.ToString();
    }

    protected virtual bool PrintMembers(StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("proxy = ");
        builder.Append(proxy);
        return true;
    }

    public override int GetHashCode() {
        // Combines the type's hash with the proxy's hash, so the result depends on how ProxyConfig
        // hashes.
        return EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<ProxyConfig?>.Default.GetHashCode(proxy);
    }

    public virtual bool Equals(NewRestChainServiceRequest? other) {
        // Beyond the reference and type checks, equality depends only on the proxy values being
        // equal under ProxyConfig's own equality, so two null proxies compare equal.
        return ((object)this == (object?)other) || ((object?)other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<ProxyConfig?>.Default.Equals(proxy, other.proxy));
    }
    protected NewRestChainServiceRequest(NewRestChainServiceRequest original) {
        proxy = original.proxy;
    }

    public void Deconstruct(out ProxyConfig? proxy) {
        proxy = this.proxy;
    }
}



/// <summary>
/// Reads and writes this request as a single optional ProxyConfig field, with no extra framing of
/// its own.
/// </summary>
class FfiConverterTypeNewRestChainServiceRequest: FfiConverterRustBuffer<NewRestChainServiceRequest> {
    public static FfiConverterTypeNewRestChainServiceRequest INSTANCE = new FfiConverterTypeNewRestChainServiceRequest();

    /// <summary>
    /// The request is built from the single value the optional converter reads, null included.
    /// </summary>
    public override NewRestChainServiceRequest Read(BigEndianStream stream) {
        return new NewRestChainServiceRequest(
            FfiConverterOptionalTypeProxyConfig.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(NewRestChainServiceRequest value) {
        return
            FfiConverterOptionalTypeProxyConfig.INSTANCE.AllocationSize(value.proxy);
    }

    public override void Write(NewRestChainServiceRequest value, BigEndianStream stream) {
            FfiConverterOptionalTypeProxyConfig.INSTANCE.Write(value.proxy, stream);
    }
}


} // Bralatra.Sdk.Spark
namespace Bralatra.Sdk.Spark {

/// <summary>
/// Wraps a single OptimizationMode. Equality, hashing and printing all depend on that one value
/// alone, apart from the type check.
/// </summary>
public record OptimizeLeavesRequest:
    IEquatable<OptimizeLeavesRequest> {
    private readonly OptimizationMode _mode;
    public OptimizeLeavesRequest(OptimizationMode mode) {
        this._mode = mode;
    }
    protected virtual System.Type EqualityContract {
        get {
            return typeof(OptimizeLeavesRequest);
        }
    }
    public OptimizationMode mode {
        get => _mode;
        init => _mode = value;
    }

    public override string ToString() {
        StringBuilder builder = new StringBuilder();
        builder.Append("OptimizeLeavesRequest");
        builder.Append(" { ");
        if (PrintMembers(builder)) {
            builder.Append(" ");
        }
        builder.Append("}");
        return builder.ToString();
    }

    protected virtual bool PrintMembers(StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("mode = ");
        builder.Append(mode);
        return true;
    }

    public override int GetHashCode() {
        // Same combining step as in the other records, applied to a single field.
        return EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<OptimizationMode>.Default.GetHashCode(mode);
    }

    public virtual bool Equals(OptimizeLeavesRequest? other) {
        return ((object)this == (object?)other) || ((object?)other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<OptimizationMode>.Default.Equals(mode, other.mode));
    }
    protected OptimizeLeavesRequest(OptimizeLeavesRequest original) {
        mode = original.mode;
    }

    public void Deconstruct(out OptimizationMode mode) {
        mode = this.mode;
    }
}



/// <summary>
/// Serializes the request as just its mode; Read and Write both delegate to the OptimizationMode
/// converter.
/// </summary>
class FfiConverterTypeOptimizeLeavesRequest: FfiConverterRustBuffer<OptimizeLeavesRequest> {
    public static FfiConverterTypeOptimizeLeavesRequest INSTANCE = new FfiConverterTypeOptimizeLeavesRequest();

    public override OptimizeLeavesRequest Read(BigEndianStream stream) {
        return new OptimizeLeavesRequest(
            FfiConverterTypeOptimizationMode.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(OptimizeLeavesRequest value) {
        return
            FfiConverterTypeOptimizationMode.INSTANCE.AllocationSize(value.mode);
    }

    public override void Write(OptimizeLeavesRequest value, BigEndianStream stream) {
            FfiConverterTypeOptimizationMode.INSTANCE.Write(value.mode, stream);
    }
}


} // Bralatra.Sdk.Spark
namespace Bralatra.Sdk.Spark {

/// <summary>
/// Wraps the OptimizationOutcome returned for a leaf optimization. Equality depends on that value
/// and on the runtime type.
/// </summary>
public record OptimizeLeavesResponse:
    IEquatable<OptimizeLeavesResponse> {
    private readonly OptimizationOutcome _outcome;
    public OptimizeLeavesResponse(OptimizationOutcome outcome) {
        this._outcome = outcome;
    }
    protected virtual System.Type EqualityContract {
        get {
            return typeof(OptimizeLeavesResponse);
        }
    }
    public OptimizationOutcome outcome {
        get => _outcome;
        init => _outcome = value;
    }

    public override string ToString() {
        StringBuilder builder = new StringBuilder();
        builder.Append("OptimizeLeavesResponse");
        builder.Append(" { ");
        if (PrintMembers(builder)) {
            builder.Append(" ");
        }
        builder.Append("}");
        return builder.ToString();
    }

    protected virtual bool PrintMembers(StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("outcome = ");
        builder.Append(outcome);
        return true;
    }

    public override int GetHashCode() {
        // Hashes the type together with the outcome, in line with the equality check below.
        return EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<OptimizationOutcome>.Default.GetHashCode(outcome);
    }

    public virtual bool Equals(OptimizeLeavesResponse? other) {
        return ((object)this == (object?)other) || ((object?)other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<OptimizationOutcome>.Default.Equals(outcome, other.outcome));
    }
    protected OptimizeLeavesResponse(OptimizeLeavesResponse original) {
        outcome = original.outcome;
    }

    public void Deconstruct(out OptimizationOutcome outcome) {
        outcome = this.outcome;
    }
}



/// <summary>
/// Serializes the response as just its outcome, so its encoded size equals the size of the outcome
/// alone.
/// </summary>
class FfiConverterTypeOptimizeLeavesResponse: FfiConverterRustBuffer<OptimizeLeavesResponse> {
    public static FfiConverterTypeOptimizeLeavesResponse INSTANCE = new FfiConverterTypeOptimizeLeavesResponse();

    public override OptimizeLeavesResponse Read(BigEndianStream stream) {
        return new OptimizeLeavesResponse(
            FfiConverterTypeOptimizationOutcome.INSTANCE.Read(stream)
        );
    }

    public override int AllocationSize(OptimizeLeavesResponse value) {
        return
            FfiConverterTypeOptimizationOutcome.INSTANCE.AllocationSize(value.outcome);
    }

    public override void Write(OptimizeLeavesResponse value, BigEndianStream stream) {
            FfiConverterTypeOptimizationOutcome.INSTANCE.Write(value.outcome, stream);
    }
}


} // Bralatra.Sdk.Spark
namespace Bralatra.Sdk.Spark {

/**
 * Configuration for passkey operations.
 */
public record PasskeyConfig:
    IEquatable<PasskeyConfig> {
    /// <summary>
    /// All three settings are optional and default to null, so `new PasskeyConfig()` sets none of
    /// them.
    /// </summary>
    private readonly string? _defaultLabel;
    private readonly PasskeyProviderOptions? _providerOptions;
    private readonly ProxyConfig? _proxy;
    /// <summary>
    /// Each parameter has a default, so callers can give any prefix by position or any subset by
    /// name.
    /// </summary>
    public PasskeyConfig(string? defaultLabel = null, PasskeyProviderOptions? providerOptions = null, ProxyConfig? proxy = null) {
        this._defaultLabel = defaultLabel;
        this._providerOptions = providerOptions;
        this._proxy = proxy;
    }
    protected virtual System.Type EqualityContract {
        get {
            return typeof(PasskeyConfig);
        }
    }
    public string? defaultLabel {
        get => _defaultLabel;
        init => _defaultLabel = value;
    }
    public PasskeyProviderOptions? providerOptions {
        get => _providerOptions;
        init => _providerOptions = value;
    }
    public ProxyConfig? proxy {
        get => _proxy;
        init => _proxy = value;
    }

    public override string ToString() {
        StringBuilder builder = new StringBuilder();
        builder.Append("PasskeyConfig");
        builder.Append(" { ");
        if (PrintMembers(builder)) {
            builder.Append(" ");
        }
        builder.Append("}");
        return builder.ToString();
    }

    protected virtual bool PrintMembers(StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("defaultLabel = ");
        // When defaultLabel is null nothing is appended after "defaultLabel = ". The same holds
        // for the two option objects when they are null.
        builder.Append(defaultLabel);
        builder.Append(", providerOptions = ");
        builder.Append(providerOptions);
        builder.Append(", proxy = ");
        builder.Append(proxy);
        return true;
    }

    public override int GetHashCode() {
        // Hashes the type and then the three fields in declaration order, with the same combining
        // step as the other records.
        return ((EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(defaultLabel)) * -1521134295 + EqualityComparer<PasskeyProviderOptions?>.Default.GetHashCode(providerOptions)) * -1521134295 + EqualityComparer<ProxyConfig?>.Default.GetHashCode(proxy);
    }

    public virtual bool Equals(PasskeyConfig? other) {
        // Fields are compared in declaration order, and the && chain stops at the first field that
        // differs.
        return ((object)this == (object?)other) || ((object?)other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<string?>.Default.Equals(defaultLabel, other.defaultLabel) && EqualityComparer<PasskeyProviderOptions?>.Default.Equals(providerOptions, other.providerOptions) && EqualityComparer<ProxyConfig?>.Default.Equals(proxy, other.proxy));
    }
    protected PasskeyConfig(PasskeyConfig original) {
        defaultLabel = original.defaultLabel;
        providerOptions = original.providerOptions;
        proxy = original.proxy;
    }

    public void Deconstruct(out string? defaultLabel, out PasskeyProviderOptions? providerOptions, out ProxyConfig? proxy) {
        defaultLabel = this.defaultLabel;
        providerOptions = this.providerOptions;
        proxy = this.proxy;
    }
}



/// <summary>
/// Each of the three fields is written as an optional value, so an absent label, provider options
/// or proxy each has its own encoding.
/// </summary>
class FfiConverterTypePasskeyConfig: FfiConverterRustBuffer<PasskeyConfig> {
    public static FfiConverterTypePasskeyConfig INSTANCE = new FfiConverterTypePasskeyConfig();

    /// <summary>
    /// Reads the optional label, then the optional provider options, then the optional proxy; this
    /// must match the order in Write.
    /// </summary>
    public override PasskeyConfig Read(BigEndianStream stream) {
        return new PasskeyConfig(
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalTypePasskeyProviderOptions.INSTANCE.Read(stream),
            FfiConverterOptionalTypeProxyConfig.INSTANCE.Read(stream)
        );
    }

    /// <summary>
    /// Each optional converter reports the size of its own encoding, including when the value is
    /// null.
    /// </summary>
    public override int AllocationSize(PasskeyConfig value) {
        return
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.defaultLabel) +
            FfiConverterOptionalTypePasskeyProviderOptions.INSTANCE.AllocationSize(value.providerOptions) +
            FfiConverterOptionalTypeProxyConfig.INSTANCE.AllocationSize(value.proxy);
    }

    /// <summary>
    /// Write order here is the read order in Read above; reordering either method misaligns every
    /// later field on the other side.
    /// </summary>
    public override void Write(PasskeyConfig value, BigEndianStream stream) {
            FfiConverterOptionalString.INSTANCE.Write(value.defaultLabel, stream);
            FfiConverterOptionalTypePasskeyProviderOptions.INSTANCE.Write(value.providerOptions, stream);
            FfiConverterOptionalTypeProxyConfig.INSTANCE.Write(value.proxy, stream);
    }
}


} // Bralatra.Sdk.Spark
