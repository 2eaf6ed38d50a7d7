/*
 * Escapes values before they are concatenated into SQL. Quote doubles single quotes and turns null
 * into empty text. Number keeps only values that parse as a long, so " 42" gives 42 and "4a" gives
 * NULL.
 */
using System;
using System.Globalization;

namespace Business
{
    internal static class SqlText
    {
        public static string Quote(string value)
        {
            if (value == null)
                return "";
            return value.Replace("'", "''");
        }

        public static string Number(string value)
        {
            long number;
            if (long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                return number.ToString(CultureInfo.InvariantCulture);
            return "NULL";
        }
    }
}
