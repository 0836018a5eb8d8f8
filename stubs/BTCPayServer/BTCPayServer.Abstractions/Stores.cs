// Stand-in for the BTCPayServer host's stores and data directory (BTCPayServer.Services.Stores, BTCPayServer.Configuration), kept in memory.
using System.Collections.Generic;
using System.Linq;
using BTCPayServer.Payments;
using Newtonsoft.Json.Linq;

namespace BTCPayServer.Services.Stores
{
    public class StoreData
    {
        public string Id { get; set; }
        public string StoreName { get; set; }
        /// <summary>Configured payment methods, by payment method id, with their configuration.</summary>
        public Dictionary<string, JToken> PaymentMethods { get; set; } = new();
        /// <summary>Configured payment methods switched off for checkout; their configuration stays.</summary>
        public HashSet<string> ExcludedPaymentMethods { get; set; } = new();
        /// <summary>Named settings that plug-ins keep on the store.</summary>
        public Dictionary<string, JToken> Settings { get; set; } = new();

        public T GetSetting<T>(string name) where T : class
            => Settings.TryGetValue(name, out var s) && s.Type != JTokenType.Null ? s.ToObject<T>() : null;

        public T GetPaymentMethodConfig<T>(PaymentMethodId id) where T : class
            => PaymentMethods.TryGetValue(id.ToString(), out var c) && c.Type != JTokenType.Null ? c.ToObject<T>() : null;

        public void SetPaymentMethodConfig(PaymentMethodId id, object config) => PaymentMethods[id.ToString()] = JToken.FromObject(config);

        public IEnumerable<PaymentMethodId> GetEnabledPaymentIds()
            => PaymentMethods.Keys.Where(k => !ExcludedPaymentMethods.Contains(k)).Select(k => new PaymentMethodId(k));

        public void SetExcluded(PaymentMethodId id, bool excluded)
        {
            if (excluded) ExcludedPaymentMethods.Add(id.ToString()); else ExcludedPaymentMethods.Remove(id.ToString());
        }
    }

    public class StoreRepository
    {
        private readonly object _lock = new();
        private readonly Dictionary<string, StoreData> _stores = new();

        public void Add(StoreData store)
        {
            lock (_lock) _stores[store.Id] = store;
        }

        public IReadOnlyList<StoreData> GetStores()
        {
            lock (_lock) return _stores.Values.ToList();
        }

        public StoreData FindStore(string storeId)
        {
            // This stub returns the store synchronously from memory, while the host's repository
            // looks stores up in its database asynchronously.
            lock (_lock) return storeId is not null && _stores.TryGetValue(storeId, out var s) ? s : null;
        }
    }
}

namespace BTCPayServer.Configuration
{
    public class DataDirectories
    {
        public string DataDir { get; set; }
    }
}
