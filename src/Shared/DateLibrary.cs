using System;

namespace Bralerio.Shared
{
    public static class DateLibrary
    {
        public static string ConvertDateToString(DateTime date, string format)
        {
            return date.ToString(format);
        }

        /// <summary>
        /// The date as the number yyyyMMdd: 1 April 2010 gives 20100401.
        /// </summary>
        public static int ConvertDateToInt(DateTime date)
        {
            return date.Year * 10000 + date.Month * 100 + date.Day;
        }

        /// <summary>
        /// The date of a yyyyMMdd number: 20100401 gives 1 April 2010.
        /// </summary>
        public static DateTime ConvertIntToDate(int date)
        {
            return new DateTime(date / 10000, date / 100 % 100, date % 100);
        }
    }
}
