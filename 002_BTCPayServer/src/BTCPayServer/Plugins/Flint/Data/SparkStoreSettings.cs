#nullable enable
using System;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace BTCPayServer.Plugins.Flint.Data;

/// <summary>
/// A store's Spark wallet, kept in the store's settings under <see cref="SettingsName"/>. A store
/// without a mnemonic has no wallet.
/// </summary>
public class SparkStoreSettings
{
	public const string SettingsName = "Flint";
	public const long DefaultClaimFeeLeewaySatPerVbyte = 2;
	public const long DefaultMaxManualClaimFeeSats = 10_000;

	[JsonProperty("mnemonic")]
	public string? Mnemonic { get; set; }

	/// <summary>mainnet, testnet or regtest.</summary>
	[JsonProperty("network")]
	public string Network { get; set; } = "mainnet";

	[JsonProperty("claimFeeLeewaySatPerVbyte")]
	public long? ClaimFeeLeewaySatPerVbyte { get; set; }

	[JsonProperty("maxManualClaimFeeSats")]
	public long? MaxManualClaimFeeSats { get; set; }

	/// <summary>
	/// Automatic claims may pay the network-recommended rate plus this many sat/vB.
	/// </summary>
	[JsonIgnore]
	public long EffectiveClaimFeeLeewaySatPerVbyte => ClaimFeeLeewaySatPerVbyte ?? DefaultClaimFeeLeewaySatPerVbyte;

	[JsonIgnore]
	public long EffectiveMaxManualClaimFeeSats => MaxManualClaimFeeSats ?? DefaultMaxManualClaimFeeSats;

	/// <summary>
	/// Names this wallet without revealing it: another phrase or network gives another tag, so
	/// quotes made for a replaced wallet stop being current.
	/// </summary>
	[JsonIgnore]
	public string WalletTag => Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(Network + "\n" + Mnemonic)))[..16].ToLowerInvariant();
}
