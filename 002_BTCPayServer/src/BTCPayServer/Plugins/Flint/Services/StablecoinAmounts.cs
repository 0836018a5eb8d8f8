using System;
using System.Numerics;
using BTCPayServer.Plugins.Flint.Sdk;

namespace BTCPayServer.Plugins.Flint.Services;

/// <summary>
/// Stablecoin amounts between the invoice's decimals and the token's base units.
/// </summary>
public static class StablecoinAmounts
{
    public static string Format(BigInteger baseUnits, uint decimals)
        => SparkSendAmount.FormatBaseUnits(baseUnits, decimals);

    /// <summary>
    /// Rounded up, so that what is asked for never falls short of the amount.
    /// </summary>
    public static BigInteger ToBaseUnits(decimal amount, uint decimals)
    {
        for (var i = 0; i < decimals; i++)
            amount *= 10m;
        return new BigInteger(Math.Ceiling(amount));
    }
}
