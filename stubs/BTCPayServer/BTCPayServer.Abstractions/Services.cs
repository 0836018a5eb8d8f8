// Stand-in for the BTCPayServer host's view services (BTCPayServer.Services, BTCPayServer.Abstractions.Services, BTCPayServer.Services.Reporting).
using System.Globalization;
using Microsoft.AspNetCore.Html;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BTCPayServer.Services
{
    public class DisplayFormatter
    {
        public enum CurrencyFormat { Code }

        public string Currency(decimal value, string currency, CurrencyFormat format = CurrencyFormat.Code, int divisibility = 2)
        {
            // The stub always appends the code after an invariant-culture number, while the host's
            // formatter also offers other formats, such as symbol.
            return value.ToString("N" + divisibility, CultureInfo.InvariantCulture) + " " + currency;
        }
    }
}

namespace BTCPayServer.Abstractions.Services
{
    /// <summary>Writes values into inline scripts as JSON that cannot close the script element.</summary>
    public class Safe
    {
        private static readonly JsonSerializerSettings Settings = new() { StringEscapeHandling = StringEscapeHandling.EscapeHtml };
        public IHtmlContent Json(object value) => new HtmlString(JsonConvert.SerializeObject(value, Settings));
    }
}

namespace BTCPayServer.Services.Reporting
{
    public class FormattedAmount
    {
        public FormattedAmount(decimal value, int divisibility)
        {
            Value = value;
            Divisibility = divisibility;
        }
        public decimal Value { get; }
        public int Divisibility { get; }
        public JObject ToJObject() => new() { ["v"] = Value, ["d"] = Divisibility };
    }
}
