/*
 * Converts byte or kilobyte counts given as strings into megabyte text with two decimals, dividing
 * by 1024 per step.
 */
using System;

namespace Valmebex.Common
{
    public class Conversions
    {
        public string GetMbStringFromString(string valueInBytes)
        {
            // For example, "1572864" gives 1.5, shown as "1.50 MB".
            double valueInMb = Convert.ToDouble(valueInBytes)/(1024*1024);
            return string.Format("{0:F2} MB", valueInMb);
        }

        public string GetMbStringFromKbString(string valueInKb)
        {
            double valueInMb = Convert.ToDouble(valueInKb)/(1024);
            return string.Format("{0:F2} MB", valueInMb);
        }
    }
}
