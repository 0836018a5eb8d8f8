using System;
using System.Numerics;
using BTCPayServer.Services.Reporting;

namespace BTCPayServer.Plugins.Flint.Reports
{
    internal static class ReportAmounts
    {
        /// <summary>Convert a decimal into a report amount, or null if the decimals are out of range.</summary>
        public static object FromDecimal(decimal value, int decimals)
        {
            // A decimal's scale can only be 0 to 28, so other counts cannot be formatted.
            if (decimals < 0 || decimals > 28)
                return null;
            return new FormattedAmount(value, decimals).ToJObject();
        }

        /// <summary>Convert a raw base-unit integer into a report amount, or null if not representable.</summary>
        public static object FromBaseUnits(BigInteger baseUnits, int decimals)
        {
            if (decimals < 0 || decimals > 28)
                return null;
            try
            {
                // Throws OverflowException beyond decimal's range, which is reported as null.
                decimal value = (decimal)baseUnits;
                // Each step moves the point one place, so 1500000 base units with 6 decimals gives
                // 1.5.
                for (var i = 0; i < decimals; i++)
                    value /= 10m;

                return FromDecimal(value, decimals);
            }
            catch (OverflowException)
            {
                return null;
            }
        }
    }
}
