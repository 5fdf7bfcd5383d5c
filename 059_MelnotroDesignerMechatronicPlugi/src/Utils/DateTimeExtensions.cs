using System;

namespace Melnotro.Designer.Mechatronic.Utils
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// The time without its fraction of a second, as stored acknowledgement times are compared with it.
        /// </summary>
        public static DateTime TruncateMilliseconds(this DateTime value)
        {
            return value.AddTicks(-(value.Ticks % TimeSpan.TicksPerSecond));
        }
    }
}
