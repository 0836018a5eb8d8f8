#nullable enable
using System.Linq;
using BTCPayServer.Payments;
using BTCPayServer.Payments.Lightning;
using BTCPayServer.Plugins.Flint.Data;
using BTCPayServer.Services.Stores;

namespace BTCPayServer.Plugins.Flint.Services;

/// <summary>
/// The store's Lightning payment method seen from its Spark wallet. A Spark connection string names
/// the store and the wallet's tag, so one made for another store or for a replaced wallet shows.
/// </summary>
public static class SparkLightning
{
    public static PaymentMethodId PaymentMethodId { get; } = new("BTC-LN");

    public static string ConnectionString(string storeId, SparkStoreSettings settings)
        => $"type=spark;store={storeId};wallet={settings.WalletTag}";

    public static SparkLightningWiringState Wiring(StoreData? store)
    {
        if (store is null)
            return SparkLightningWiringState.StoreNotFound;
        var connectionString = store.GetPaymentMethodConfig<LightningPaymentMethodConfig>(PaymentMethodId)?.ConnectionString;
        string? Part(string key) => connectionString?.Split(';').Select(p => p.Split('=', 2))
            .FirstOrDefault(p => p.Length == 2 && p[0].Trim() == key)?[1].Trim();
        if (string.IsNullOrEmpty(connectionString))
            return SparkLightningWiringState.NotConfigured;
        if (connectionString == LightningPaymentMethodConfig.InternalNode)
            return SparkLightningWiringState.InternalNode;
        if (Part("type") != "spark")
            return SparkLightningWiringState.OtherNode;
        if (Part("store") != store.Id)
            return SparkLightningWiringState.OtherStoreSpark;
        var settings = store.GetSetting<SparkStoreSettings>(SparkStoreSettings.SettingsName);
        return settings is { Mnemonic.Length: > 0 } && connectionString == ConnectionString(store.Id, settings)
            ? SparkLightningWiringState.Spark
            : SparkLightningWiringState.StaleSpark;
    }
}
