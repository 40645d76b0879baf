using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace RENTELIO.CI110.App.Utils
{
    public static class StringUtil
    {
        /// <summary>
        /// Reads the number a text holds. Text that is not a number as a whole gives its leading
        /// number, so "45.100000°" gives 45.1; text without one gives 0.
        /// </summary>
        public static double ToDouble(this string aText)
        {
            double lValue;
            if (double.TryParse(aText, NumberStyles.Float, CultureInfo.CurrentCulture, out lValue))
            {
                return lValue;
            }

            Match lMatch = Regex.Match(aText ?? "", @"^\s*[-+]?(\d+(\.\d*)?|\.\d+)");
            if (lMatch.Success && double.TryParse(lMatch.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out lValue))
            {
                return lValue;
            }
            return 0;
        }
    }
}
