using System;
using System.ComponentModel;

namespace Melnotro.Designer.LayerStackManager
{
    /// <summary>
    /// Display text of enum values. Written for this build from its callers, which use it both as
    /// a static call and as an extension method.
    /// </summary>
    internal static class DataFormattingUtility
    {
        /// <summary>
        /// Returns the value's [Description] text, or its name when it has none.
        /// </summary>
        public static string GetDescriptionForEnum<TValue>(this TValue value)
        {
            var members = typeof(TValue).GetMember(value.ToString());
            if (members.Length == 0)
                return value.ToString();
            var attributes = members[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attributes.Length == 0 ? value.ToString() : ((DescriptionAttribute)attributes[0]).Description;
        }
    }
}
