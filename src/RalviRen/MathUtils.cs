/*
 * Converts text read from the database into numbers and booleans, and booleans into the database's
 * "-1"/"0" flag text.
 */
using System;

namespace RalviRen
{
    public static class MathUtils
    {
        #region Methods

        /// <summary>
        /// Empty text gives 0; other text goes to Convert, so a non-numeric value throws
        /// FormatException.
        /// </summary>
        public static Decimal ConvertToDecimal(string value)
        {
            if (value != string.Empty)
            {
                return Convert.ToDecimal(value);
            }

            return Decimal.Zero;
        }

        /// <summary>
        /// true gives "-1", the value DBUtils filters on in DEFERRED = '-1'.
        /// </summary>
        public static string ConvertToDBBoolean(bool value)
        {
            if (!value)
            {
                return "0";
            }

            return "-1";
        }

        public static int ConvertToInt32(string value)
        {
            if (value != string.Empty)
            {
                return Convert.ToInt32(value);
            }

            return 0;
        }

        /// <summary>
        /// Only "-1" and "1" count as true; everything else is false.
        /// </summary>
        public static bool ConvertToBool(string value)
        {
            if (value == string.Empty)
            {
                return false;
            }
            else if (value == "-1" || value == "1")
            {
                return true;
            }

            return false;
        }

        public static double ConvertToDouble(string value)
        {
            if (value != string.Empty)
            {
                return Convert.ToDouble(value);
            }

            return 0;
        }

        #endregion
    }
}
