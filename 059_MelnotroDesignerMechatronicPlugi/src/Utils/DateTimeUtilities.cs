using System;

namespace Melnotro.Designer.Mechatronic.Utils
{
    public static class DateTimeUtilities
    {
        /// <summary>
        /// Server times are UTC; a time of unspecified kind is taken as UTC too.
        /// </summary>
        public static DateTime UtcToLocalTime(DateTime utcTime)
        {
            return DateTime.SpecifyKind(utcTime, DateTimeKind.Utc).ToLocalTime();
        }
    }
}
