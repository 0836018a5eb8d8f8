/*
 * Defines immutable records for a signing-only connect request, a contact, a conversion, a
 * conversion asset and conversion details, plus converters that move these records to and from a
 * BigEndianStream for RustBuffer transfer. Each converter's Read passes nested reads as
 * constructor arguments in declaration order, AllocationSize adds up each field's size, and Write
 * emits the fields in the same order Read expects. Nested values go through other converters'
 * shared INSTANCE objects, so ConversionDetails reaches Conversion through the sequence converter.
 * The records implement value equality, hashing, printing, with-copies and deconstruction by hand
 * over private backing fields. Of the records declared here, only
 * ConnectWithSigningOnlySignerRequest implements IDisposable.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;

namespace Bralatra.Sdk.Spark {
/// <summary>
/// Converter for ConnectWithSignerRequest. Fields are read, sized and written in the same fixed
/// order: config, bralatraSigner, sparkSigner, storageDir.
/// </summary>
class FfiConverterTypeConnectWithSignerRequest: FfiConverterRustBuffer<ConnectWithSignerRequest> {
  /// <summary>
  /// One shared instance that other converters and callers reach through INSTANCE. This converter
  /// holds no per-call state, so one object can serve every call.
  /// </summary>
  public static FfiConverterTypeConnectWithSignerRequest INSTANCE = new FfiConverterTypeConnectWithSignerRequest();

/// <summary>
/// C# evaluates constructor arguments left to right, so each nested Read consumes its bytes from
/// the stream before the next one starts. Reordering these arguments changes which bytes feed which
/// field.
/// </summary>
public override ConnectWithSignerRequest Read(BigEndianStream stream) {
return new ConnectWithSignerRequest(
    FfiConverterTypeConfig.INSTANCE.Read(stream),
    FfiConverterTypeExternalBralatraSigner.INSTANCE.Read(stream),
    FfiConverterTypeExternalSparkSigner.INSTANCE.Read(stream),
    FfiConverterString.INSTANCE.Read(stream)
);
}

/// <summary>
/// Callers size the buffer from this sum before calling Write, so it must cover the same four
/// fields as Write. If a field is written but not counted here, the buffer is sized too small.
/// </summary>
public override int AllocationSize(ConnectWithSignerRequest value) {
    return 
      FfiConverterTypeConfig.INSTANCE.AllocationSize(value.config) +
      FfiConverterTypeExternalBralatraSigner.INSTANCE.AllocationSize(value.bralatraSigner) +
      FfiConverterTypeExternalSparkSigner.INSTANCE.AllocationSize(value.sparkSigner) +
      FfiConverterString.INSTANCE.AllocationSize(value.storageDir);
}

/// <summary>
/// Write must follow Read's order exactly. A stream written here is meant to be decoded field by
/// field by the Read above.
/// </summary>
public override void Write(ConnectWithSignerRequest value, BigEndianStream stream) {
FfiConverterTypeConfig.INSTANCE.Write(value.config, stream);
FfiConverterTypeExternalBralatraSigner.INSTANCE.Write(value.bralatraSigner, stream);
FfiConverterTypeExternalSparkSigner.INSTANCE.Write(value.sparkSigner, stream);
FfiConverterString.INSTANCE.Write(value.storageDir, stream);
}
}



/// <summary>
/// Request record that holds a config, a signing-only signer under the name bralatraSigner, a Spark
/// signer and a storage directory. Its equality, hashing, printing and copy members are written out
/// by hand against the private fields.
/// </summary>
public record ConnectWithSigningOnlySignerRequest: 
    IDisposable,
    IEquatable<ConnectWithSigningOnlySignerRequest>{
    /// <summary>
    /// Backing fields are set only by the constructor, the init accessors or the copy constructor.
    /// No other member here writes to them.
    /// </summary>
    private Config _config;
    private ExternalSigningSigner _bralatraSigner;
    private ExternalSparkSigner _sparkSigner;
    private string _storageDir;
    public ConnectWithSigningOnlySignerRequest(Config config, ExternalSigningSigner bralatraSigner, ExternalSparkSigner sparkSigner, string storageDir) {
        this._config = config;
        this._bralatraSigner = bralatraSigner;
        this._sparkSigner = sparkSigner;
        this._storageDir = storageDir;
    }

    /// <summary>
    /// Equals compares this exact runtime type, so an instance of a derived record never equals a
    /// base instance, even when every field matches.
    /// </summary>
    protected virtual System.Type EqualityContract {
        get {
            return typeof(ConnectWithSigningOnlySignerRequest);
        }
    }

    /// <summary>
    /// The init accessor allows assignment only in an object initializer or a with-expression.
    /// After that the value is read-only.
    /// </summary>
    public Config config {
        get {
            return this._config;
        }
        
        init {
            this._config = value;
        }
    }

    public ExternalSigningSigner bralatraSigner {
        get {
            return this._bralatraSigner;
        }
        
        init {
            this._bralatraSigner = value;
        }
    }

    public ExternalSparkSigner sparkSigner {
        get {
            return this._sparkSigner;
        }
        
        init {
            this._sparkSigner = value;
        }
    }

    public string storageDir {
        get {
            return this._storageDir;
        }
        
        init {
            this._storageDir = value;
        }
    }

    /// <summary>
    /// All four members, including the string storageDir, go to FFIObjectUtil.DisposeAll, which
    /// decides what each one needs. Dispose does not clear the fields, so the record keeps the same
    /// references afterwards.
    /// </summary>
    public void Dispose() {
        FFIObjectUtil.DisposeAll(config, bralatraSigner, sparkSigner, storageDir);
    }


    /// <summary>
    /// Builds text such as "ConnectWithSigningOnlySignerRequest { config = C, bralatraSigner = B,
    /// sparkSigner = S, storageDir = D }". PrintMembers returns true, so a space always comes
    /// before the closing brace.
    /// </summary>
    public override string ToString() {
        
        StringBuilder s = new StringBuilder();
        s.Append(nameof(ConnectWithSigningOnlySignerRequest));
        s.Append(" { ");
        if (PrintMembers(s)) {
            s.Append(' ');
        }
        s.Append('}');
        return s.ToString();
    }

    protected virtual bool PrintMembers(StringBuilder builder) {
        // Throws InsufficientExecutionStackException when the stack is nearly exhausted. This
        // protects against deep recursion, because appending each member calls that member's own
        // ToString.
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("config = ");
        // StringBuilder.Append(object) writes the member's ToString(). A null member adds nothing
        // after "config = ".
        builder.Append(config);
        builder.Append(", bralatraSigner = ");
        builder.Append(bralatraSigner);
        builder.Append(", sparkSigner = ");
        builder.Append(sparkSigner);
        builder.Append(", storageDir = ");
        builder.Append(storageDir);
        return true;
    }

    public override int GetHashCode() {
        // Combines hashes as ((((t*k + c)*k + b)*k + s)*k + d) with k = -1521134295. The type hash
        // t comes first, so reordering the terms produces a different hash for the same values.
        return ((((EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<Config>.Default.GetHashCode(_config)) * -1521134295 + EqualityComparer<ExternalSigningSigner>.Default.GetHashCode(_bralatraSigner)) * -1521134295 + EqualityComparer<ExternalSparkSigner>.Default.GetHashCode(_sparkSigner)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_storageDir));
    }

    public virtual bool Equals(ConnectWithSigningOnlySignerRequest? other) {
        // After the type check, each field is compared with EqualityComparer.Default for its type,
        // so the signers and config are compared by whatever equality their own types define.
        return this == other || (other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<Config>.Default.Equals(this._config, other._config) && EqualityComparer<ExternalSigningSigner>.Default.Equals(this._bralatraSigner, other._bralatraSigner) && EqualityComparer<ExternalSparkSigner>.Default.Equals(this._sparkSigner, other._sparkSigner) && EqualityComparer<string>.Default.Equals(this._storageDir, other._storageDir));
    }

    /// <summary>
    /// Used by with-expressions. The copy takes the same references, so both records point to the
    /// same config and signer objects, and disposing either one reaches those shared objects.
    /// </summary>
    protected ConnectWithSigningOnlySignerRequest(ConnectWithSigningOnlySignerRequest original) {
        this._config = original._config;
        this._bralatraSigner = original._bralatraSigner;
        this._sparkSigner = original._sparkSigner;
        this._storageDir = original._storageDir;
    }
    /// <summary>
    /// Outputs come in constructor order, so positional deconstruction matches positional
    /// construction.
    /// </summary>
    public void Deconstruct(out Config config, out ExternalSigningSigner bralatraSigner, out ExternalSparkSigner sparkSigner, out string storageDir) {
        config = this.config;
        bralatraSigner = this.bralatraSigner;
        sparkSigner = this.sparkSigner;
        storageDir = this.storageDir;
    }
}



/// <summary>
/// Layout is the same as FfiConverterTypeConnectWithSignerRequest except for the second field,
/// which uses the ExternalSigningSigner converter.
/// </summary>
class FfiConverterTypeConnectWithSigningOnlySignerRequest: FfiConverterRustBuffer<ConnectWithSigningOnlySignerRequest> {
  public static FfiConverterTypeConnectWithSigningOnlySignerRequest INSTANCE = new FfiConverterTypeConnectWithSigningOnlySignerRequest();

/// <summary>
/// The second argument must be read with the same ExternalSigningSigner converter that Write uses.
/// Otherwise the bytes of the following fields would be misread.
/// </summary>
public override ConnectWithSigningOnlySignerRequest Read(BigEndianStream stream) {
return new ConnectWithSigningOnlySignerRequest(
    FfiConverterTypeConfig.INSTANCE.Read(stream),
    FfiConverterTypeExternalSigningSigner.INSTANCE.Read(stream),
    FfiConverterTypeExternalSparkSigner.INSTANCE.Read(stream),
    FfiConverterString.INSTANCE.Read(stream)
);
}

/// <summary>
/// bralatraSigner is sized with the ExternalSigningSigner converter so that the total matches what
/// Write produces.
/// </summary>
public override int AllocationSize(ConnectWithSigningOnlySignerRequest value) {
    return 
      FfiConverterTypeConfig.INSTANCE.AllocationSize(value.config) +
      FfiConverterTypeExternalSigningSigner.INSTANCE.AllocationSize(value.bralatraSigner) +
      FfiConverterTypeExternalSparkSigner.INSTANCE.AllocationSize(value.sparkSigner) +
      FfiConverterString.INSTANCE.AllocationSize(value.storageDir);
}

public override void Write(ConnectWithSigningOnlySignerRequest value, BigEndianStream stream) {
FfiConverterTypeConfig.INSTANCE.Write(value.config, stream);
// The field is named bralatraSigner but is encoded as an ExternalSigningSigner. This is the only
// place where the layout differs from FfiConverterTypeConnectWithSignerRequest.
FfiConverterTypeExternalSigningSigner.INSTANCE.Write(value.bralatraSigner, stream);
FfiConverterTypeExternalSparkSigner.INSTANCE.Write(value.sparkSigner, stream);
FfiConverterString.INSTANCE.Write(value.storageDir, stream);
}
}



/// <summary>
/// Contact record with three string fields and two ulong fields. Equality and hashing cover all
/// five fields.
/// </summary>
public record Contact: 
    IEquatable<Contact>{
    private string _id;
    private string _name;
    private string _paymentIdentifier;
    private ulong _createdAt;
    private ulong _updatedAt;
    public Contact(string id, string name, string paymentIdentifier, ulong createdAt, ulong updatedAt) {
        this._id = id;
        this._name = name;
        this._paymentIdentifier = paymentIdentifier;
        this._createdAt = createdAt;
        this._updatedAt = updatedAt;
    }

    protected virtual System.Type EqualityContract {
        get {
            return typeof(Contact);
        }
    }

    public string id {
        get {
            return this._id;
        }
        
        init {
            this._id = value;
        }
    }

    public string name {
        get {
            return this._name;
        }
        
        init {
            this._name = value;
        }
    }

    public string paymentIdentifier {
        get {
            return this._paymentIdentifier;
        }
        
        init {
            this._paymentIdentifier = value;
        }
    }

    public ulong createdAt {
        get {
            return this._createdAt;
        }
        
        init {
            this._createdAt = value;
        }
    }

    public ulong updatedAt {
        get {
            return this._updatedAt;
        }
        
        init {
            this._updatedAt = value;
        }
    }


    public override string ToString() {
        
        StringBuilder s = new StringBuilder();
        s.Append(nameof(Contact));
        s.Append(" { ");
        if (PrintMembers(s)) {
            s.Append(' ');
        }
        s.Append('}');
        return s.ToString();
    }

    protected virtual bool PrintMembers(StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("id = ");
        builder.Append(id);
        builder.Append(", name = ");
        builder.Append(name);
        builder.Append(", paymentIdentifier = ");
        builder.Append(paymentIdentifier);
        builder.Append(", createdAt = ");
        builder.Append(createdAt);
        builder.Append(", updatedAt = ");
        builder.Append(updatedAt);
        return true;
    }

    public override int GetHashCode() {
        // Same combining scheme as the other records, here with five field terms after the type
        // hash.
        return (((((EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_id)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_name)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_paymentIdentifier)) * -1521134295 + EqualityComparer<ulong>.Default.GetHashCode(_createdAt)) * -1521134295 + EqualityComparer<ulong>.Default.GetHashCode(_updatedAt));
    }

    public virtual bool Equals(Contact? other) {
        // Every field, including both ulong values, must match. Two contacts that differ only in
        // updatedAt are therefore unequal.
        return this == other || (other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<string>.Default.Equals(this._id, other._id) && EqualityComparer<string>.Default.Equals(this._name, other._name) && EqualityComparer<string>.Default.Equals(this._paymentIdentifier, other._paymentIdentifier) && EqualityComparer<ulong>.Default.Equals(this._createdAt, other._createdAt) && EqualityComparer<ulong>.Default.Equals(this._updatedAt, other._updatedAt));
    }

    /// <summary>
    /// With-expressions start from this field-by-field copy and then apply any init assignments.
    /// </summary>
    protected Contact(Contact original) {
        this._id = original._id;
        this._name = original._name;
        this._paymentIdentifier = original._paymentIdentifier;
        this._createdAt = original._createdAt;
        this._updatedAt = original._updatedAt;
    }
    public void Deconstruct(out string id, out string name, out string paymentIdentifier, out ulong createdAt, out ulong updatedAt) {
        id = this.id;
        name = this.name;
        paymentIdentifier = this.paymentIdentifier;
        createdAt = this.createdAt;
        updatedAt = this.updatedAt;
    }
}



class FfiConverterTypeContact: FfiConverterRustBuffer<Contact> {
  public static FfiConverterTypeContact INSTANCE = new FfiConverterTypeContact();

/// <summary>
/// id, name and paymentIdentifier all use the same string converter, so only their position tells
/// them apart. Swapping two of them would still decode without error but would put values in the
/// wrong fields.
/// </summary>
public override Contact Read(BigEndianStream stream) {
return new Contact(
    FfiConverterString.INSTANCE.Read(stream),
    FfiConverterString.INSTANCE.Read(stream),
    FfiConverterString.INSTANCE.Read(stream),
    FfiConverterUInt64.INSTANCE.Read(stream),
    FfiConverterUInt64.INSTANCE.Read(stream)
);
}

/// <summary>
/// Five terms, one for each field Write emits, in the same order.
/// </summary>
public override int AllocationSize(Contact value) {
    return 
      FfiConverterString.INSTANCE.AllocationSize(value.id) +
      FfiConverterString.INSTANCE.AllocationSize(value.name) +
      FfiConverterString.INSTANCE.AllocationSize(value.paymentIdentifier) +
      FfiConverterUInt64.INSTANCE.AllocationSize(value.createdAt) +
      FfiConverterUInt64.INSTANCE.AllocationSize(value.updatedAt);
}

public override void Write(Contact value, BigEndianStream stream) {
FfiConverterString.INSTANCE.Write(value.id, stream);
FfiConverterString.INSTANCE.Write(value.name, stream);
FfiConverterString.INSTANCE.Write(value.paymentIdentifier, stream);
// The two ulong values follow the three strings, and createdAt comes before updatedAt.
FfiConverterUInt64.INSTANCE.Write(value.createdAt, stream);
FfiConverterUInt64.INSTANCE.Write(value.updatedAt, stream);
}
}



/// <summary>
/// Conversion record with provider, status, two sides and an optional adjustment reason.
/// </summary>
public record Conversion: 
    IEquatable<Conversion>{
    private ConversionProvider _provider;
    private ConversionStatus _status;
    private ConversionSide _from;
    private ConversionSide _to;
    /// <summary>
    /// The only nullable field. It goes over the wire through the optional converter rather than
    /// the plain one.
    /// </summary>
    private AmountAdjustmentReason? _amountAdjustment;
    public Conversion(ConversionProvider provider, ConversionStatus status, ConversionSide from, ConversionSide to, AmountAdjustmentReason? amountAdjustment) {
        this._provider = provider;
        this._status = status;
        this._from = from;
        this._to = to;
        this._amountAdjustment = amountAdjustment;
    }

    protected virtual System.Type EqualityContract {
        get {
            return typeof(Conversion);
        }
    }

    public ConversionProvider provider {
        get {
            return this._provider;
        }
        
        init {
            this._provider = value;
        }
    }

    public ConversionStatus status {
        get {
            return this._status;
        }
        
        init {
            this._status = value;
        }
    }

    /// <summary>
    /// from and to have the same type, so nothing but the field name separates them.
    /// </summary>
    public ConversionSide from {
        get {
            return this._from;
        }
        
        init {
            this._from = value;
        }
    }

    public ConversionSide to {
        get {
            return this._to;
        }
        
        init {
            this._to = value;
        }
    }

    public AmountAdjustmentReason? amountAdjustment {
        get {
            return this._amountAdjustment;
        }
        
        init {
            this._amountAdjustment = value;
        }
    }


    public override string ToString() {
        
        StringBuilder s = new StringBuilder();
        s.Append(nameof(Conversion));
        s.Append(" { ");
        if (PrintMembers(s)) {
            s.Append(' ');
        }
        s.Append('}');
        return s.ToString();
    }

    protected virtual bool PrintMembers(StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("provider = ");
        builder.Append(provider);
        builder.Append(", status = ");
        builder.Append(status);
        builder.Append(", from = ");
        builder.Append(from);
        builder.Append(", to = ");
        builder.Append(to);
        builder.Append(", amountAdjustment = ");
        // When amountAdjustment is null, Append writes nothing, and the output ends with
        // "amountAdjustment = ".
        builder.Append(amountAdjustment);
        return true;
    }

    public override int GetHashCode() {
        // The nullable adjustment is hashed through EqualityComparer for the nullable type, so a
        // null value contributes a fixed term instead of throwing.
        return (((((EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<ConversionProvider>.Default.GetHashCode(_provider)) * -1521134295 + EqualityComparer<ConversionStatus>.Default.GetHashCode(_status)) * -1521134295 + EqualityComparer<ConversionSide>.Default.GetHashCode(_from)) * -1521134295 + EqualityComparer<ConversionSide>.Default.GetHashCode(_to)) * -1521134295 + EqualityComparer<AmountAdjustmentReason?>.Default.GetHashCode(_amountAdjustment));
    }

    public virtual bool Equals(Conversion? other) {
        return this == other || (other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<ConversionProvider>.Default.Equals(this._provider, other._provider) && EqualityComparer<ConversionStatus>.Default.Equals(this._status, other._status) && EqualityComparer<ConversionSide>.Default.Equals(this._from, other._from) && EqualityComparer<ConversionSide>.Default.Equals(this._to, other._to) && EqualityComparer<AmountAdjustmentReason?>.Default.Equals(this._amountAdjustment, other._amountAdjustment));
    }

    protected Conversion(Conversion original) {
        this._provider = original._provider;
        this._status = original._status;
        this._from = original._from;
        this._to = original._to;
        this._amountAdjustment = original._amountAdjustment;
    }
    public void Deconstruct(out ConversionProvider provider, out ConversionStatus status, out ConversionSide from, out ConversionSide to, out AmountAdjustmentReason? amountAdjustment) {
        provider = this.provider;
        status = this.status;
        from = this.from;
        to = this.to;
        amountAdjustment = this.amountAdjustment;
    }
}



class FfiConverterTypeConversion: FfiConverterRustBuffer<Conversion> {
  public static FfiConverterTypeConversion INSTANCE = new FfiConverterTypeConversion();

/// <summary>
/// from is read before to with the same converter, so their positions alone decide which side each
/// one becomes.
/// </summary>
public override Conversion Read(BigEndianStream stream) {
return new Conversion(
    FfiConverterTypeConversionProvider.INSTANCE.Read(stream),
    FfiConverterTypeConversionStatus.INSTANCE.Read(stream),
    FfiConverterTypeConversionSide.INSTANCE.Read(stream),
    FfiConverterTypeConversionSide.INSTANCE.Read(stream),
    FfiConverterOptionalTypeAmountAdjustmentReason.INSTANCE.Read(stream)
);
}

/// <summary>
/// Both sides are sized with the same ConversionSide converter. The optional adjustment is sized by
/// its own optional converter.
/// </summary>
public override int AllocationSize(Conversion value) {
    return 
      FfiConverterTypeConversionProvider.INSTANCE.AllocationSize(value.provider) +
      FfiConverterTypeConversionStatus.INSTANCE.AllocationSize(value.status) +
      FfiConverterTypeConversionSide.INSTANCE.AllocationSize(value.from) +
      FfiConverterTypeConversionSide.INSTANCE.AllocationSize(value.to) +
      FfiConverterOptionalTypeAmountAdjustmentReason.INSTANCE.AllocationSize(value.amountAdjustment);
}

public override void Write(Conversion value, BigEndianStream stream) {
FfiConverterTypeConversionProvider.INSTANCE.Write(value.provider, stream);
FfiConverterTypeConversionStatus.INSTANCE.Write(value.status, stream);
FfiConverterTypeConversionSide.INSTANCE.Write(value.from, stream);
FfiConverterTypeConversionSide.INSTANCE.Write(value.to, stream);
// Written through the optional converter that Read and AllocationSize also use. The three calls
// must agree, or the bytes after this field would be misaligned.
FfiConverterOptionalTypeAmountAdjustmentReason.INSTANCE.Write(value.amountAdjustment, stream);
}
}



/// <summary>
/// ConversionAsset record with a ticker, an identifier and a count of decimals.
/// </summary>
public record ConversionAsset: 
    IEquatable<ConversionAsset>{
    private string _ticker;
    private string _identifier;
    /// <summary>
    /// Stored as uint and sent through the UInt32 converter, so any value must fit in 32 unsigned
    /// bits.
    /// </summary>
    private uint _decimals;
    public ConversionAsset(string ticker, string identifier, uint decimals) {
        this._ticker = ticker;
        this._identifier = identifier;
        this._decimals = decimals;
    }

    protected virtual System.Type EqualityContract {
        get {
            return typeof(ConversionAsset);
        }
    }

    public string ticker {
        get {
            return this._ticker;
        }
        
        init {
            this._ticker = value;
        }
    }

    public string identifier {
        get {
            return this._identifier;
        }
        
        init {
            this._identifier = value;
        }
    }

    public uint decimals {
        get {
            return this._decimals;
        }
        
        init {
            this._decimals = value;
        }
    }


    /// <summary>
    /// Gives text such as "ConversionAsset { ticker = T, identifier = I, decimals = 8 }".
    /// </summary>
    public override string ToString() {
        
        StringBuilder s = new StringBuilder();
        s.Append(nameof(ConversionAsset));
        s.Append(" { ");
        if (PrintMembers(s)) {
            s.Append(' ');
        }
        s.Append('}');
        return s.ToString();
    }

    protected virtual bool PrintMembers(StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("ticker = ");
        builder.Append(ticker);
        builder.Append(", identifier = ");
        builder.Append(identifier);
        builder.Append(", decimals = ");
        builder.Append(decimals);
        return true;
    }

    public override int GetHashCode() {
        return (((EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_ticker)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_identifier)) * -1521134295 + EqualityComparer<uint>.Default.GetHashCode(_decimals));
    }

    public virtual bool Equals(ConversionAsset? other) {
        return this == other || (other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<string>.Default.Equals(this._ticker, other._ticker) && EqualityComparer<string>.Default.Equals(this._identifier, other._identifier) && EqualityComparer<uint>.Default.Equals(this._decimals, other._decimals));
    }

    protected ConversionAsset(ConversionAsset original) {
        this._ticker = original._ticker;
        this._identifier = original._identifier;
        this._decimals = original._decimals;
    }
    public void Deconstruct(out string ticker, out string identifier, out uint decimals) {
        ticker = this.ticker;
        identifier = this.identifier;
        decimals = this.decimals;
    }
}



class FfiConverterTypeConversionAsset: FfiConverterRustBuffer<ConversionAsset> {
  public static FfiConverterTypeConversionAsset INSTANCE = new FfiConverterTypeConversionAsset();

/// <summary>
/// ticker uses the plain string converter, but identifier uses the optional string converter. The
/// two string fields therefore have different wire forms, and each field needs its own converter in
/// Read, AllocationSize and Write.
/// </summary>
public override ConversionAsset Read(BigEndianStream stream) {
return new ConversionAsset(
    FfiConverterString.INSTANCE.Read(stream),
    FfiConverterOptionalString.INSTANCE.Read(stream),
    FfiConverterUInt32.INSTANCE.Read(stream)
);
}

/// <summary>
/// identifier is sized with the optional string converter, matching how Write emits it.
/// </summary>
public override int AllocationSize(ConversionAsset value) {
    return 
      FfiConverterString.INSTANCE.AllocationSize(value.ticker) +
      FfiConverterOptionalString.INSTANCE.AllocationSize(value.identifier) +
      FfiConverterUInt32.INSTANCE.AllocationSize(value.decimals);
}

public override void Write(ConversionAsset value, BigEndianStream stream) {
FfiConverterString.INSTANCE.Write(value.ticker, stream);
FfiConverterOptionalString.INSTANCE.Write(value.identifier, stream);
FfiConverterUInt32.INSTANCE.Write(value.decimals, stream);
}
}



/// <summary>
/// ConversionDetails record that pairs an overall status with an array of Conversion records.
/// </summary>
public record ConversionDetails: 
    IEquatable<ConversionDetails>{
    private ConversionStatus _status;
    /// <summary>
    /// The array is held by reference. Nothing here copies it, so changes that callers make to its
    /// elements show through this record.
    /// </summary>
    private Conversion[] _conversions;
    public ConversionDetails(ConversionStatus status, Conversion[] conversions) {
        this._status = status;
        this._conversions = conversions;
    }

    protected virtual System.Type EqualityContract {
        get {
            return typeof(ConversionDetails);
        }
    }

    public ConversionStatus status {
        get {
            return this._status;
        }
        
        init {
            this._status = value;
        }
    }

    public Conversion[] conversions {
        get {
            return this._conversions;
        }
        
        init {
            this._conversions = value;
        }
    }


    public override string ToString() {
        
        StringBuilder s = new StringBuilder();
        s.Append(nameof(ConversionDetails));
        s.Append(" { ");
        if (PrintMembers(s)) {
            s.Append(' ');
        }
        s.Append('}');
        return s.ToString();
    }

    protected virtual bool PrintMembers(StringBuilder builder) {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("status = ");
        builder.Append(status);
        builder.Append(", conversions = ");
        // Appending an array writes the array type's ToString(), which is its type name and not
        // the individual conversions.
        builder.Append(conversions);
        return true;
    }

    public override int GetHashCode() {
        // EqualityComparer for an array type uses the array's reference identity. The hash
        // therefore depends on which array instance is held, not on its contents.
        return ((EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<ConversionStatus>.Default.GetHashCode(_status)) * -1521134295 + EqualityComparer<Conversion[]>.Default.GetHashCode(_conversions));
    }

    public virtual bool Equals(ConversionDetails? other) {
        // Two details with the same status and element-by-element equal arrays are unequal unless
        // both records hold the same array instance.
        return this == other || (other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<ConversionStatus>.Default.Equals(this._status, other._status) && EqualityComparer<Conversion[]>.Default.Equals(this._conversions, other._conversions));
    }

    /// <summary>
    /// A with-copy shares the original array, so replacing an element in one record's array shows
    /// up in the other's.
    /// </summary>
    protected ConversionDetails(ConversionDetails original) {
        this._status = original._status;
        this._conversions = original._conversions;
    }
    public void Deconstruct(out ConversionStatus status, out Conversion[] conversions) {
        status = this.status;
        conversions = this.conversions;
    }
}



class FfiConverterTypeConversionDetails: FfiConverterRustBuffer<ConversionDetails> {
  public static FfiConverterTypeConversionDetails INSTANCE = new FfiConverterTypeConversionDetails();

/// <summary>
/// Status is read first, then the sequence converter reads the conversions, with each element
/// decoded by the Conversion layout above.
/// </summary>
public override ConversionDetails Read(BigEndianStream stream) {
return new ConversionDetails(
    FfiConverterTypeConversionStatus.INSTANCE.Read(stream),
    FfiConverterSequenceTypeConversion.INSTANCE.Read(stream)
);
}
/// <summary>
/// The sequence converter sizes the whole array, including each Conversion element.
/// </summary>
public override int AllocationSize(ConversionDetails value) {
    return 
      FfiConverterTypeConversionStatus.INSTANCE.AllocationSize(value.status) +
      FfiConverterSequenceTypeConversion.INSTANCE.AllocationSize(value.conversions);
}
/// <summary>
/// Emits status and then the sequence, in the order Read consumes them.
/// </summary>
public override void Write(ConversionDetails value, BigEndianStream stream) {
FfiConverterTypeConversionStatus.INSTANCE.Write(value.status, stream);
FfiConverterSequenceTypeConversion.INSTANCE.Write(value.conversions, stream);
}
}

}
