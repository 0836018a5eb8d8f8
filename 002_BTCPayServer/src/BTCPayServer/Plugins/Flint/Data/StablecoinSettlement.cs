/*
 * Immutable record of a settled stablecoin payment, with optional paid and delivered base-unit
 * amounts.
 */
using System;
using System.Numerics;

namespace BTCPayServer.Plugins.Flint.Data;

public sealed record StablecoinSettlement(
	string SdkPaymentId,
	BigInteger? PaidBaseUnits,
	BigInteger? DeliveredBaseUnits,
	string ExternalTxHash,
	string ProviderOrderId,
	string ProviderQuoteId,
	DateTimeOffset SettledAt);
