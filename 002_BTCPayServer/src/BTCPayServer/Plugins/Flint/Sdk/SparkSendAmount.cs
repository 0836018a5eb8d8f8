using System.Globalization;
using System.Numerics;

namespace BTCPayServer.Plugins.Flint.Sdk;

/// <summary>
/// Token amounts as the SDK gives them: whole base units, read against the asset's decimals.
/// </summary>
public static class SparkSendAmount
{
    /// <summary>
    /// Exact, with the invariant culture and no trailing zeros: 1500000 at 6 decimals is "1.5",
    /// 2000000 is "2".
    /// </summary>
    public static string FormatBaseUnits(BigInteger amount, uint decimals)
    {
        var digits = BigInteger.Abs(amount).ToString(CultureInfo.InvariantCulture).PadLeft((int)decimals + 1, '0');
        var whole = digits[..^(int)decimals];
        var fraction = digits[^(int)decimals..].TrimEnd('0');
        return (amount.Sign < 0 ? "-" : "") + whole + (fraction.Length > 0 ? "." + fraction : "");
    }
}
