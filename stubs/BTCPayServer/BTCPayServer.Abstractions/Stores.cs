// Stand-in for the BTCPayServer host's stores and data directory (BTCPayServer.Services.Stores, BTCPayServer.Configuration), kept in memory.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BTCPayServer.Services.Stores
{
    public class StoreData
    {
        public string Id { get; set; }
        public string StoreName { get; set; }
        /// <summary>Enabled payment methods, by payment method id, with their configuration.</summary>
        public Dictionary<string, JToken> PaymentMethods { get; set; } = new();
        /// <summary>Named settings that plug-ins keep on the store.</summary>
        public Dictionary<string, JToken> Settings { get; set; } = new();

        public T GetSetting<T>(string name) where T : class
            => Settings.TryGetValue(name, out var s) && s.Type != JTokenType.Null ? s.ToObject<T>() : null;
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
