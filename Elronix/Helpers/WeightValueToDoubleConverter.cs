/*
 * Turns user-entered numeric text into a double. It accepts either a comma or a dot as the decimal
 * separator and reports parse failures to analytics instead of throwing.
 */
using System;
using System.Globalization;

namespace Elronix.Helpers
{
    public static class WeightValueToDoubleConverter
    {
        /// <summary>
        /// Null or empty text gives 0. Commas become dots before invariant parsing, so "72,5" and
        /// "72.5" both give 72.5, while "1,000.5" turns into "1.000.5", fails and gives 0.
        /// Whitespace-only text also fails and gives 0.
        /// </summary>
        public static double ConvertToDouble(string sValue)
        {
            double dValue = 0;
            if (sValue != null && !string.IsNullOrEmpty(sValue))
            {
                // Every exception is caught. Each branch reports it with this class's name as the
                // view, and the method then returns 0.
                try
                {
                    dValue = double.Parse(sValue.Replace(",", "."), CultureInfo.InvariantCulture);
                }
                catch (FormatException e)
                {
                    AnatylicsHelper.InformAboutError(e.Message, e.InnerException?.Message, nameof(WeightValueToDoubleConverter));
                }
                catch (ArgumentNullException e)
                {
                    AnatylicsHelper.InformAboutError(e.Message, e.InnerException?.Message, nameof(WeightValueToDoubleConverter));
                }
                catch (ArgumentException e)
                {
                    AnatylicsHelper.InformAboutError(e.Message, e.InnerException?.Message, nameof(WeightValueToDoubleConverter));
                }
                catch (Exception e)
                {
                    AnatylicsHelper.InformAboutError(e.Message, e.InnerException?.Message, nameof(WeightValueToDoubleConverter));
                }
            }
            return dValue;
        }
    }
}
