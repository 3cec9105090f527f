using System;
using System.Globalization;

namespace DD
{
    /// <summary>
    /// The clock, and the one text form ("yyyy-MM-dd HH:mm:ss") in which the game stores times.
    /// </summary>
    public static class DDDateTool
    {
        private const string FORMAT = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// The device's local time.
        /// </summary>
        public static DateTime Now
        {
            get { return DateTime.Now; }
        }

        /// <summary>
        /// Now, in the stored form.
        /// </summary>
        public static string NowDateTimeString
        {
            get { return Now.ToString(FORMAT, CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// Reads a stored time back. The "0000-00-00 00:00:00" the game stores for "no time yet"
        /// is no date: it reads as the earliest one.
        /// </summary>
        public static DateTime ParseDateTime(string aText)
        {
            DateTime lTime;
            return DateTime.TryParseExact(aText, FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out lTime) ? lTime : DateTime.MinValue;
        }
    }
}
