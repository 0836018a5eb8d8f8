using System.Runtime.CompilerServices;


namespace Bralatra.Sdk.Spark;

 public record RecoveryFunding
 {
  /// Amount in sats for the single-UTXO funding.
  public ulong singleUtxoSats {get;init;}
  /// Per-branch funding entries.
  public PerBranchFunding[] perBranch {get;init;}
  /// The strategy these parameters were derived for.
  public CpfpFundingStrategy strategy {get;init;}
  public RecoveryFunding(ulong singleUtxoSats, PerBranchFunding[] perBranch, CpfpFundingStrategy strategy) {
    this.singleUtxoSats = singleUtxoSats;
    this.perBranch = perBranch;
    this.strategy = strategy;
  }
 }

class FfiConverterTypeRecoveryFunding: FfiConverterRustBuffer<RecoveryFunding> {
    public static FfiConverterTypeRecoveryFunding INSTANCE = new FfiConverterTypeRecoveryFunding();

    /// <summary>
    /// Reads the fields in the same fixed order as Write: sats, per-branch entries, then strategy.
    /// The per-branch sequence may decode as an empty array.
    /// </summary>
    public override RecoveryFunding Read(BigEndianStream stream) {
        return new RecoveryFunding(
            FfiConverterUInt64.INSTANCE.Read(stream),
            FfiConverterSequenceTypePerBranchFunding.INSTANCE.Read(stream),
            FfiConverterTypeCpfpFundingStrategy.INSTANCE.Read(stream)
        );}

    /// <summary>
    /// Kept in step with Write field by field, so the computed size matches the encoded length.
    /// </summary>
    public override int AllocationSize(RecoveryFunding value) {
        return (
            FfiConverterUInt64.INSTANCE.AllocationSize(value.singleUtxoSats) +
            FfiConverterSequenceTypePerBranchFunding.INSTANCE.AllocationSize(value.perBranch) +
            FfiConverterTypeCpfpFundingStrategy.INSTANCE.AllocationSize(value.strategy)
        );
    }

    /// <summary>
    /// Changing this order requires the same change in Read, AllocationSize and the native encoder.
    /// </summary>
    public override void Write(RecoveryFunding value, BigEndianStream stream) {
            FfiConverterUInt64.INSTANCE.Write(value.singleUtxoSats, stream);
            FfiConverterSequenceTypePerBranchFunding.INSTANCE.Write(value.perBranch, stream);
            FfiConverterTypeCpfpFundingStrategy.INSTANCE.Write(value.strategy, stream);
    }
}


 /// One transaction in the wallet's recovery plan.
 ///
/// Submission order is given by the `depends_on` field —
 ///
/// callers should submit in an order that respects it (parents before
 ///
/// children).
public record RecoveryTransaction
 {
  /// Discriminant for what this transaction is.
  public RecoveryTxKind kind {get;init;}
  /// Tree-node id, if any.
  public string? nodeId {get;init;}
  /// Transaction id.
  public string txid {get;init;}
  /// Signed transaction hex.
  public string txHex {get;init;}
  /// CPFP child transaction hex, if one is needed.
  public string? cpfpTxHex {get;init;}
  /// CSV relative timelock in blocks, if any.
  public uint? csvTimelockBlocks {get;init;}
  /// Transaction ids that must be submitted first.
  public string[] dependsOn {get;init;}
  /// Observed status of this transaction.
  public ExitTransactionStatus status {get;init;}
  /// <summary>
  /// Argument order mirrors the wire order that Read passes decoded values in.
  /// </summary>
  public RecoveryTransaction(RecoveryTxKind kind, string? nodeId, string txid, string txHex, string? cpfpTxHex, uint? csvTimelockBlocks, string[] dependsOn, ExitTransactionStatus status) {
    this.kind = kind;
    this.nodeId = nodeId;
    this.txid = txid;
    this.txHex = txHex;
    this.cpfpTxHex = cpfpTxHex;
    this.csvTimelockBlocks = csvTimelockBlocks;
    this.dependsOn = dependsOn;
    this.status = status;
  }
 }

class FfiConverterTypeRecoveryTransaction: FfiConverterRustBuffer<RecoveryTransaction> {
    public static FfiConverterTypeRecoveryTransaction INSTANCE = new FfiConverterTypeRecoveryTransaction();

    /// <summary>
    /// Fields are read positionally, in the exact order Write emits them and the native side lays
    /// them out; nothing on the wire names a field, so a reordering misreads every later value.
    /// </summary>
    public override RecoveryTransaction Read(BigEndianStream stream) {
        return new RecoveryTransaction(
            FfiConverterTypeRecoveryTxKind.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterString.INSTANCE.Read(stream),
            FfiConverterOptionalString.INSTANCE.Read(stream),
            FfiConverterOptionalUInt32.INSTANCE.Read(stream),
            FfiConverterSequenceString.INSTANCE.Read(stream),
            FfiConverterTypeExitTransactionStatus.INSTANCE.Read(stream)
        );}

    /// <summary>
    /// Must total exactly the bytes Write produces for the same value, because the buffer is sized
    /// from this sum before writing.
    /// </summary>
    public override int AllocationSize(RecoveryTransaction value) {
        return (
            FfiConverterTypeRecoveryTxKind.INSTANCE.AllocationSize(value.kind) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.nodeId) +
            FfiConverterString.INSTANCE.AllocationSize(value.txid) +
            FfiConverterString.INSTANCE.AllocationSize(value.txHex) +
            FfiConverterOptionalString.INSTANCE.AllocationSize(value.cpfpTxHex) +
            FfiConverterOptionalUInt32.INSTANCE.AllocationSize(value.csvTimelockBlocks) +
            FfiConverterSequenceString.INSTANCE.AllocationSize(value.dependsOn) +
            FfiConverterTypeExitTransactionStatus.INSTANCE.AllocationSize(value.status)
        );
    }

    /// <summary>
    /// Nullable nodeId, cpfpTxHex and csvTimelockBlocks go through the optional converters, so null
    /// is encoded as absent rather than rejected. An empty dependsOn array is written as an empty
    /// sequence, meaning no transaction has to be submitted first.
    /// </summary>
    public override void Write(RecoveryTransaction value, BigEndianStream stream) {
            FfiConverterTypeRecoveryTxKind.INSTANCE.Write(value.kind, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.nodeId, stream);
            FfiConverterString.INSTANCE.Write(value.txid, stream);
            FfiConverterString.INSTANCE.Write(value.txHex, stream);
            FfiConverterOptionalString.INSTANCE.Write(value.cpfpTxHex, stream);
            FfiConverterOptionalUInt32.INSTANCE.Write(value.csvTimelockBlocks, stream);
            FfiConverterSequenceString.INSTANCE.Write(value.dependsOn, stream);
            FfiConverterTypeExitTransactionStatus.INSTANCE.Write(value.status, stream);
    }
}


 /// Per-call summary of a pending-conversion refund pass: how many
 ///
/// records were refunded, how many were skipped, and how many failed.
public record RefundPendingConversionsResponse
 {
  /// Number of records successfully refunded in this call.
  public uint refunded {get;init;}
  /// Number of records skipped in this call.
  public uint skipped {get;init;}
  /// Number of records that failed to refund in this call.
  public uint failed {get;init;}
  public RefundPendingConversionsResponse(uint refunded, uint skipped, uint failed) {
    this.refunded = refunded;
    this.skipped = skipped;
    this.failed = failed;
  }
 }

class FfiConverterTypeRefundPendingConversionsResponse: FfiConverterRustBuffer<RefundPendingConversionsResponse> {
    public static FfiConverterTypeRefundPendingConversionsResponse INSTANCE = new FfiConverterTypeRefundPendingConversionsResponse();

    /// <summary>
    /// The three counts share one wire type, so a reordering on either side would still decode
    /// without error but would silently swap the refunded, skipped and failed totals.
    /// </summary>
    public override RefundPendingConversionsResponse Read(BigEndianStream stream) {
        return new RefundPendingConversionsResponse(
            FfiConverterUInt32.INSTANCE.Read(stream),
            FfiConverterUInt32.INSTANCE.Read(stream),
            FfiConverterUInt32.INSTANCE.Read(stream)
        );}

    public override int AllocationSize(RefundPendingConversionsResponse value) {
        return (
            FfiConverterUInt32.INSTANCE.AllocationSize(value.refunded) +
            FfiConverterUInt32.INSTANCE.AllocationSize(value.skipped) +
            FfiConverterUInt32.INSTANCE.AllocationSize(value.failed)
        );
    }

    /// <summary>
    /// Must stay refunded, skipped, failed, the order Read consumes them.
    /// </summary>
    public override void Write(RefundPendingConversionsResponse value, BigEndianStream stream) {
            FfiConverterUInt32.INSTANCE.Write(value.refunded, stream);
            FfiConverterUInt32.INSTANCE.Write(value.skipped, stream);
            FfiConverterUInt32.INSTANCE.Write(value.failed, stream);
    }
}
