/*
 * Mutable state of one store's unilateral exit: status, destination, satoshi amounts, funding
 * details and JSON-serialized leaves, UTXOs and transactions.
 */
using System;

namespace BTCPayServer.Plugins.Flint.Data;

public class UnilateralExitRecord
{
	public string Id { get; set; }
	public string StoreId { get; set; }
	public UnilateralExitStatus Status { get; set; }
	public DateTimeOffset CreatedUtc { get; set; }
	public DateTimeOffset UpdatedUtc { get; set; }
	public string DestinationAddress { get; set; }
	public long FeeRateSatPerVbyte { get; set; }
	public string LeafIdsJson { get; set; }
	public long RecoverableValueSat { get; set; }
	public long TotalFeeSat { get; set; }
	public long SingleUtxoFundingSat { get; set; }
	/// <summary>
	/// Funding is required only when the single-UTXO funding amount is positive; zero or negative
	/// means none.
	/// </summary>
	public bool RequiresFunding => SingleUtxoFundingSat > 0;
	public string FundingAddress { get; set; }
	public long FundingKeyIndex { get; set; }
	public string FundingUtxosJson { get; set; }
	public string TransactionsJson { get; set; }
	public string LastError { get; set; }
	/// <summary>
	/// Active only while Ready or Broadcasting; every other status counts as inactive.
	/// </summary>
	public bool IsActive => Status is UnilateralExitStatus.Ready or UnilateralExitStatus.Broadcasting;
}
