using System;
using System.Globalization;

namespace Melnotro.CommentsPanel.Contracts.Data
{
    /// <summary>
    /// Text forms of Guid and Date used by the service calls and the push messages. Dates are
    /// shown and sent as local time; text that does not parse gives the empty value.
    /// </summary>
    internal static class DataText
    {
        private const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        public static Guid ToGuid(string text)
        {
            Guid guid;
            return Guid.TryParse(text, out guid) ? guid : Guid.Empty;
        }

        public static string FromDate(DateTime date)
        {
            return (date.Kind == DateTimeKind.Utc ? date.ToLocalTime() : date).ToString(DateFormat, CultureInfo.InvariantCulture);
        }

        public static DateTime ToDate(string text)
        {
            DateTime date;
            return DateTime.TryParseExact(text, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out date)
                ? date
                : default(DateTime);
        }
    }
}
