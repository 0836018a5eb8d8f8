/*
 * Two immutable records: one holds a store's settled payment, with millisatoshi amounts,
 * timestamps and optional invoice and preimage; the other pairs a store with a Spark SDK client.
 */
using System;
using BTCPayServer.Plugins.Flint.Sdk;

namespace BTCPayServer.Plugins.Flint.Services;

public sealed record SparkSettlement(
    string StoreId,
    string PaymentHash,
    string? Bolt11,
    long? AmountMsat,
    long AmountReceivedMsat,
    DateTimeOffset SettledAt,
    DateTimeOffset ExpiresAt,
    string? Preimage);

public sealed record SparkReconciliationTarget(string StoreId, ISparkSdkClient Sdk);
