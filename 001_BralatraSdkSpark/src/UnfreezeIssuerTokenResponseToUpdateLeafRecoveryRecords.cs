/*
 * Defines four immutable record types that carry request and response data across a
 * foreign-function boundary, each paired with a converter that turns it into bytes on a big-endian
 * stream and back. In each converter, Read, AllocationSize and Write visit the fields in the same
 * fixed order and hand each field to a per-type converter singleton. That shared order is the wire
 * layout, so the three methods must change together. The records spell out value equality,
 * hashing, ToString, a copy constructor and Deconstruct, and equality checks EqualityContract
 * before any field so a derived record never equals its base.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Linq;
using Bralatra.Sdk.Spark;

namespace Bralatra.Sdk.Spark {
/// <summary>
/// Response holding a list of output IDs and an amount kept as a BigInteger, which its converter
/// moves through the u128 converter on the wire.
/// </summary>
public record UnfreezeIssuerTokenResponse: System.IEquatable<UnfreezeIssuerTokenResponse>
{
    /// <summary>
    /// The constructor stores the caller's array reference as is, so later changes to that array
    /// show through this record.
    /// </summary>
    private string[] _impactedOutputIds;
    private System.Numerics.BigInteger _impactedTokenAmount;
    public UnfreezeIssuerTokenResponse(string[] impactedOutputIds, System.Numerics.BigInteger impactedTokenAmount)
    {
        this.impactedOutputIds = impactedOutputIds;
        this.impactedTokenAmount = impactedTokenAmount;
    }
    /// <summary>
    /// Returns the exact record type and feeds both Equals and GetHashCode, so an instance of a
    /// type derived from this one compares unequal even when every field matches.
    /// </summary>
    protected virtual System.Type EqualityContract => typeof(UnfreezeIssuerTokenResponse);
    /// <summary>
    /// Init-only, so the reference cannot be swapped after construction, but the array's elements
    /// can still be changed in place.
    /// </summary>
    public string[] impactedOutputIds { get => _impactedOutputIds; init => _impactedOutputIds = value; }
    public System.Numerics.BigInteger impactedTokenAmount { get => _impactedTokenAmount; init => _impactedTokenAmount = value; }

    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("UnfreezeIssuerTokenResponse");
        builder.Append(" { ");
        // PrintMembers here always returns true, so a space always comes before the closing brace,
        // giving text like "UnregisterWebhookRequest { webhookId = abc }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }
    protected virtual bool PrintMembers(StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException when the stack is nearly exhausted, which
        // guards deep chains of nested records printing each other.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("impactedOutputIds = ");
        // StringBuilder.Append(object) on a string[] appends the array's ToString, which is its
        // type name, not its elements.
        builder.Append(impactedOutputIds);
        builder.Append(", impactedTokenAmount = ");
        builder.Append(impactedTokenAmount.ToString());
        return true;
    }
    public override int GetHashCode()
    {
        // Starts from the hash of the contract type and, for each field in declaration order,
        // multiplies by -1521134295 and adds that field's hash. The default comparer for string[]
        // hashes by reference, so two arrays with equal contents usually hash differently.
        return ((EqualityComparer<System.Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 + EqualityComparer<string[]>.Default.GetHashCode(impactedOutputIds)) * -1521134295 + EqualityComparer<System.Numerics.BigInteger>.Default.GetHashCode(impactedTokenAmount));
    }
    public virtual bool Equals(UnfreezeIssuerTokenResponse? other)
    {
        // Checks reference identity first, then null, then the contract type, then each field,
        // stopping at the first mismatch; the ID arrays match only when they are the same array
        // object.
        return (object)this == other || ((object)other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<string[]>.Default.Equals(impactedOutputIds, other.impactedOutputIds) && EqualityComparer<System.Numerics.BigInteger>.Default.Equals(impactedTokenAmount, other.impactedTokenAmount));
    }


    /// <summary>
    /// Copy constructor behind `with` expressions; the copy shares the same array reference as the
    /// original.
    /// </summary>
    protected UnfreezeIssuerTokenResponse(UnfreezeIssuerTokenResponse original)
    {
        impactedOutputIds = original.impactedOutputIds;
        impactedTokenAmount = original.impactedTokenAmount;
    }
    /// <summary>
    /// Lets callers write `var (ids, amount) = response;` or use positional patterns.
    /// </summary>
    public void Deconstruct(out string[] impactedOutputIds, out System.Numerics.BigInteger impactedTokenAmount)
    {
        impactedOutputIds = this.impactedOutputIds;
        impactedTokenAmount = this.impactedTokenAmount;
    }
}
/// <summary>
/// Serializer for UnfreezeIssuerTokenResponse; callers use the single static INSTANCE rather than
/// creating converters.
/// </summary>
class FfiConverterTypeUnfreezeIssuerTokenResponse: FfiConverterRustBuffer<UnfreezeIssuerTokenResponse> {
    public static FfiConverterTypeUnfreezeIssuerTokenResponse INSTANCE = new FfiConverterTypeUnfreezeIssuerTokenResponse();

    
    /// <summary>
    /// C# evaluates constructor arguments left to right, so the string sequence is read before the
    /// u128, matching the order Write emits them in.
    /// </summary>
    public override UnfreezeIssuerTokenResponse Read(BigEndianStream stream) {
        return new UnfreezeIssuerTokenResponse (
            FfiConverterSequenceString.INSTANCE.Read(stream),
            FfiConverterTypeu128.INSTANCE.Read(stream)
        );
    }

    
    /// <summary>
    /// Sums each field's encoded size in the same order Write uses; the total must equal the bytes
    /// Write produces.
    /// </summary>
    public override int AllocationSize(UnfreezeIssuerTokenResponse value) {
        return (
            FfiConverterSequenceString.INSTANCE.AllocationSize(value.impactedOutputIds) +
            FfiConverterTypeu128.INSTANCE.AllocationSize(value.impactedTokenAmount)
        );
    }

    /// <summary>
    /// Writes fields in the order Read expects: the ID sequence, then the amount.
    /// </summary>
    public override void Write(UnfreezeIssuerTokenResponse value, BigEndianStream stream) {
            FfiConverterSequenceString.INSTANCE.Write(value.impactedOutputIds, stream);
            FfiConverterTypeu128.INSTANCE.Write(value.impactedTokenAmount, stream);
    }
}



/// <summary>
/// Request holding a single webhook ID string.
/// </summary>
public record UnregisterWebhookRequest: System.IEquatable<UnregisterWebhookRequest>
{
    private string _webhookId;
    public UnregisterWebhookRequest(string webhookId)
    {
        this.webhookId = webhookId;
    }
    protected virtual System.Type EqualityContract => typeof(UnregisterWebhookRequest);
    public string webhookId { get => _webhookId; init => _webhookId = value; }

    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("UnregisterWebhookRequest");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }
    protected virtual bool PrintMembers(StringBuilder builder)
    {
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("webhookId = ");
        // A null webhookId appends nothing, leaving "webhookId = " with no value after it.
        builder.Append(webhookId);
        return true;
    }
    public override int GetHashCode()
    {
        // Same multiply-and-add combining as the other records, here over the contract type and
        // one string.
        return (EqualityComparer<System.Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(webhookId));
    }
    public virtual bool Equals(UnregisterWebhookRequest? other)
    {
        // String comparison by the default comparer is ordinal and case-sensitive, and two null
        // IDs count as equal.
        return (object)this == other || ((object)other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<string>.Default.Equals(webhookId, other.webhookId));
    }


    protected UnregisterWebhookRequest(UnregisterWebhookRequest original)
    {
        webhookId = original.webhookId;
    }
    public void Deconstruct(out string webhookId)
    {
        webhookId = this.webhookId;
    }
}
/// <summary>
/// Serializer for UnregisterWebhookRequest; its wire form is just the encoded webhookId string.
/// </summary>
class FfiConverterTypeUnregisterWebhookRequest: FfiConverterRustBuffer<UnregisterWebhookRequest> {
    public static FfiConverterTypeUnregisterWebhookRequest INSTANCE = new FfiConverterTypeUnregisterWebhookRequest();

    
    /// <summary>
    /// Reads exactly one string; no other bytes belong to this record.
    /// </summary>
    public override UnregisterWebhookRequest Read(BigEndianStream stream) {
        return new UnregisterWebhookRequest (
            FfiConverterString.INSTANCE.Read(stream)
        );
    }

    
    /// <summary>
    /// Size is that of the single encoded string.
    /// </summary>
    public override int AllocationSize(UnregisterWebhookRequest value) {
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.webhookId)
        );
    }

    public override void Write(UnregisterWebhookRequest value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.webhookId, stream);
    }
}



/// <summary>
/// Request carrying three strings: id, name and paymentIdentifier.
/// </summary>
public record UpdateContactRequest: System.IEquatable<UpdateContactRequest>
{
    private string _id;
    private string _name;
    private string _paymentIdentifier;
    public UpdateContactRequest(string id, string name, string paymentIdentifier)
    {
        this.id = id;
        this.name = name;
        this.paymentIdentifier = paymentIdentifier;
    }
    protected virtual System.Type EqualityContract => typeof(UpdateContactRequest);
    public string id { get => _id; init => _id = value; }
    public string name { get => _name; init => _name = value; }
    public string paymentIdentifier { get => _paymentIdentifier; init => _paymentIdentifier = value; }

    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("UpdateContactRequest");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }
    protected virtual bool PrintMembers(StringBuilder builder)
    {
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("id = ");
        builder.Append(id);
        builder.Append(", name = ");
        builder.Append(name);
        builder.Append(", paymentIdentifier = ");
        builder.Append(paymentIdentifier);
        return true;
    }
    public override int GetHashCode()
    {
        // Folds the contract type and the three strings in declaration order, so swapping two
        // fields' values generally changes the hash.
        return (((EqualityComparer<System.Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(id)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(name)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(paymentIdentifier));
    }
    public virtual bool Equals(UpdateContactRequest? other)
    {
        // All three strings must match, in addition to the contract type, for two requests to be
        // equal.
        return (object)this == other || ((object)other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<string>.Default.Equals(id, other.id) && EqualityComparer<string>.Default.Equals(name, other.name) && EqualityComparer<string>.Default.Equals(paymentIdentifier, other.paymentIdentifier));
    }


    /// <summary>
    /// Copies all three string references for `with` expressions.
    /// </summary>
    protected UpdateContactRequest(UpdateContactRequest original)
    {
        id = original.id;
        name = original.name;
        paymentIdentifier = original.paymentIdentifier;
    }
    public void Deconstruct(out string id, out string name, out string paymentIdentifier)
    {
        id = this.id;
        name = this.name;
        paymentIdentifier = this.paymentIdentifier;
    }
}
/// <summary>
/// Serializer for UpdateContactRequest; the three fields travel as three strings back to back.
/// </summary>
class FfiConverterTypeUpdateContactRequest: FfiConverterRustBuffer<UpdateContactRequest> {
    public static FfiConverterTypeUpdateContactRequest INSTANCE = new FfiConverterTypeUpdateContactRequest();

    
    public override UpdateContactRequest Read(BigEndianStream stream) {
        // The three reads are identical, so position alone tells id, name and paymentIdentifier
        // apart; reordering these arguments or Write's calls would silently swap fields.
        return new UpdateContactRequest (
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream)
        );
    }

    
    /// <summary>
    /// Each string's encoded size depends on its content, so the total varies with the three
    /// values.
    /// </summary>
    public override int AllocationSize(UpdateContactRequest value) {
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.id) +
            FfiConverterString.INSTANCE.AllocationSize(value.name) +
            FfiConverterString.INSTANCE.AllocationSize(value.paymentIdentifier)
        );
    }

    /// <summary>
    /// Order here must stay id, name, paymentIdentifier to match Read.
    /// </summary>
    public override void Write(UpdateContactRequest value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.id, stream);
            FfiConverterString.INSTANCE.Write(value.name, stream);
            FfiConverterString.INSTANCE.Write(value.paymentIdentifier, stream);
    }
}



/// <summary>
/// Update for one leaf: a required leafId plus five optional values, any of which may be null.
/// </summary>
public record UpdateLeafRecovery: System.IEquatable<UpdateLeafRecovery>
{
    private string _leafId;
    /// <summary>
    /// Optional unsigned 64-bit value; null and zero are distinct states and are encoded
    /// differently on the wire.
    /// </summary>
    private ulong? _chainCheckedAt;
    private StoredWatchtowerExitOutput? _watchtowerExitOutput;
    private WatchtowerExitRecovery? _watchtowerExitRecovery;
    private ChainTransaction? _watchtowerExitSpend;
    private ChainTransaction? _unilateralExitSweep;
    public UpdateLeafRecovery(string leafId, ulong? chainCheckedAt, StoredWatchtowerExitOutput? watchtowerExitOutput, WatchtowerExitRecovery? watchtowerExitRecovery, ChainTransaction? watchtowerExitSpend, ChainTransaction? unilateralExitSweep)
    {
        this.leafId = leafId;
        this.chainCheckedAt = chainCheckedAt;
        this.watchtowerExitOutput = watchtowerExitOutput;
        this.watchtowerExitRecovery = watchtowerExitRecovery;
        this.watchtowerExitSpend = watchtowerExitSpend;
        this.unilateralExitSweep = unilateralExitSweep;
    }
    protected virtual System.Type EqualityContract => typeof(UpdateLeafRecovery);
    public string leafId { get => _leafId; init => _leafId = value; }
    public ulong? chainCheckedAt { get => _chainCheckedAt; init => _chainCheckedAt = value; }
    public StoredWatchtowerExitOutput? watchtowerExitOutput { get => _watchtowerExitOutput; init => _watchtowerExitOutput = value; }
    public WatchtowerExitRecovery? watchtowerExitRecovery { get => _watchtowerExitRecovery; init => _watchtowerExitRecovery = value; }
    public ChainTransaction? watchtowerExitSpend { get => _watchtowerExitSpend; init => _watchtowerExitSpend = value; }
    public ChainTransaction? unilateralExitSweep { get => _unilateralExitSweep; init => _unilateralExitSweep = value; }

    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("UpdateLeafRecovery");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }
    protected virtual bool PrintMembers(StringBuilder builder)
    {
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("leafId = ");
        builder.Append(leafId);
        builder.Append(", chainCheckedAt = ");
        // Nullable<ulong>.ToString returns an empty string when there is no value, so a null
        // prints as nothing after the equals sign.
        builder.Append(chainCheckedAt.ToString());
        builder.Append(", watchtowerExitOutput = ");
        // Append(object) appends nothing for null and otherwise calls the object's own ToString.
        builder.Append(watchtowerExitOutput);
        builder.Append(", watchtowerExitRecovery = ");
        builder.Append(watchtowerExitRecovery);
        builder.Append(", watchtowerExitSpend = ");
        builder.Append(watchtowerExitSpend);
        builder.Append(", unilateralExitSweep = ");
        builder.Append(unilateralExitSweep);
        return true;
    }
    public override int GetHashCode()
    {
        // Same multiply-and-add combining as above, applied over the contract type and all six
        // fields in declaration order.
        return ((((((EqualityComparer<System.Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(leafId)) * -1521134295 + EqualityComparer<ulong?>.Default.GetHashCode(chainCheckedAt)) * -1521134295 + EqualityComparer<StoredWatchtowerExitOutput?>.Default.GetHashCode(watchtowerExitOutput)) * -1521134295 + EqualityComparer<WatchtowerExitRecovery?>.Default.GetHashCode(watchtowerExitRecovery)) * -1521134295 + EqualityComparer<ChainTransaction?>.Default.GetHashCode(watchtowerExitSpend)) * -1521134295 + EqualityComparer<ChainTransaction?>.Default.GetHashCode(unilateralExitSweep));
    }
    public virtual bool Equals(UpdateLeafRecovery? other)
    {
        // The default comparers treat null on both sides as equal and null on one side as unequal,
        // so optional fields compare as expected.
        return (object)this == other || ((object)other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<string>.Default.Equals(leafId, other.leafId) && EqualityComparer<ulong?>.Default.Equals(chainCheckedAt, other.chainCheckedAt) && EqualityComparer<StoredWatchtowerExitOutput?>.Default.Equals(watchtowerExitOutput, other.watchtowerExitOutput) && EqualityComparer<WatchtowerExitRecovery?>.Default.Equals(watchtowerExitRecovery, other.watchtowerExitRecovery) && EqualityComparer<ChainTransaction?>.Default.Equals(watchtowerExitSpend, other.watchtowerExitSpend) && EqualityComparer<ChainTransaction?>.Default.Equals(unilateralExitSweep, other.unilateralExitSweep));
    }


    /// <summary>
    /// Copies every field reference-for-reference; nested objects are shared with the original.
    /// </summary>
    protected UpdateLeafRecovery(UpdateLeafRecovery original)
    {
        leafId = original.leafId;
        chainCheckedAt = original.chainCheckedAt;
        watchtowerExitOutput = original.watchtowerExitOutput;
        watchtowerExitRecovery = original.watchtowerExitRecovery;
        watchtowerExitSpend = original.watchtowerExitSpend;
        unilateralExitSweep = original.unilateralExitSweep;
    }
    public void Deconstruct(out string leafId, out ulong? chainCheckedAt, out StoredWatchtowerExitOutput? watchtowerExitOutput, out WatchtowerExitRecovery? watchtowerExitRecovery, out ChainTransaction? watchtowerExitSpend, out ChainTransaction? unilateralExitSweep)
    {
        leafId = this.leafId;
        chainCheckedAt = this.chainCheckedAt;
        watchtowerExitOutput = this.watchtowerExitOutput;
        watchtowerExitRecovery = this.watchtowerExitRecovery;
        watchtowerExitSpend = this.watchtowerExitSpend;
        unilateralExitSweep = this.unilateralExitSweep;
    }
}
/// <summary>
/// Serializer for UpdateLeafRecovery; the optional fields go through optional-wrapping converters
/// that encode presence along with the value.
/// </summary>
class FfiConverterTypeUpdateLeafRecovery: FfiConverterRustBuffer<UpdateLeafRecovery> {
    public static FfiConverterTypeUpdateLeafRecovery INSTANCE = new FfiConverterTypeUpdateLeafRecovery();

    
    /// <summary>
    /// The last two reads use the same ChainTransaction converter, so only their position separates
    /// watchtowerExitSpend from unilateralExitSweep.
    /// </summary>
    public override UpdateLeafRecovery Read(BigEndianStream stream) {
        return new UpdateLeafRecovery (
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterOptionalUInt64.INSTANCE.Read(stream),
            FfiConverterOptionalTypeStoredWatchtowerExitOutput.INSTANCE.Read(stream),
            FfiConverterOptionalTypeWatchtowerExitRecovery.INSTANCE.Read(stream),
            FfiConverterOptionalTypeChainTransaction.INSTANCE.Read(stream),
            FfiConverterOptionalTypeChainTransaction.INSTANCE.Read(stream)
        );
    }

    
    /// <summary>
    /// Each optional converter sizes a null differently from a present value, so the total shrinks
    /// when fields are null.
    /// </summary>
    public override int AllocationSize(UpdateLeafRecovery value) {
        return (
            FfiConverterString.INSTANCE.AllocationSize(value.leafId) +
            FfiConverterOptionalUInt64.INSTANCE.AllocationSize(value.chainCheckedAt) +
            FfiConverterOptionalTypeStoredWatchtowerExitOutput.INSTANCE.AllocationSize(value.watchtowerExitOutput) +
            FfiConverterOptionalTypeWatchtowerExitRecovery.INSTANCE.AllocationSize(value.watchtowerExitRecovery) +
            FfiConverterOptionalTypeChainTransaction.INSTANCE.AllocationSize(value.watchtowerExitSpend) +
            FfiConverterOptionalTypeChainTransaction.INSTANCE.AllocationSize(value.unilateralExitSweep)
        );
    }

    /// <summary>
    /// Must keep the exact field order of Read: leafId, chainCheckedAt, watchtowerExitOutput,
    /// watchtowerExitRecovery, watchtowerExitSpend, unilateralExitSweep.
    /// </summary>
    public override void Write(UpdateLeafRecovery value, BigEndianStream stream) {
            FfiConverterString.INSTANCE.Write(value.leafId, stream);
            FfiConverterOptionalUInt64.INSTANCE.Write(value.chainCheckedAt, stream);
            FfiConverterOptionalTypeStoredWatchtowerExitOutput.INSTANCE.Write(value.watchtowerExitOutput, stream);
            FfiConverterOptionalTypeWatchtowerExitRecovery.INSTANCE.Write(value.watchtowerExitRecovery, stream);
            FfiConverterOptionalTypeChainTransaction.INSTANCE.Write(value.watchtowerExitSpend, stream);
            FfiConverterOptionalTypeChainTransaction.INSTANCE.Write(value.unilateralExitSweep, stream);
    }
}

}
