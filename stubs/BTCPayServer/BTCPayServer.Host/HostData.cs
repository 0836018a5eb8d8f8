// Stand-in for the BTCPayServer host's database: stores, invoices, exchange rates and the user read from a JSON data file.
using BTCPayServer.Services.Invoices;
using BTCPayServer.Services.Stores;
using Newtonsoft.Json;

namespace BTCPayServer.Host;

public class HostData
{
    public StoreRepository Stores { get; } = new();
    public InvoiceRepository Invoices { get; } = new();
    /// <summary>The value of one unit of each currency, in a common unit.</summary>
    public Dictionary<string, decimal> Rates { get; private set; } = new();
    public HostUser User { get; private set; }

    private class DataFile
    {
        public Dictionary<string, decimal> Rates { get; set; } = new();
        public List<StoreData> Stores { get; set; } = new();
        public List<InvoiceEntity> Invoices { get; set; } = new();
        public HostUser User { get; set; }
    }

    public static HostData Load(string path)
    {
        var file = JsonConvert.DeserializeObject<DataFile>(File.ReadAllText(path));
        var data = new HostData { Rates = file.Rates, User = file.User };
        file.Stores.ForEach(data.Stores.Add);
        file.Invoices.ForEach(data.Invoices.Add);
        return data;
    }

    /// <summary>Units of <paramref name="to"/> per unit of <paramref name="from"/>.</summary>
    public decimal Rate(string from, string to) => Rates[from] / Rates[to];
}
