// Plain stand-in for the DevExpress control library (DevExpress.Data, DevExpress.Utils), which no
// registry serves. Only the types and members the parts call.
using System;
using System.Collections;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True = 0,
        False = 1,
        Default = 2
    }

    public static class DefaultBooleanExtensions
    {
        /// <summary>
        /// True or False as such; Default gives defaultValue.
        /// </summary>
        public static bool ToBoolean(this DefaultBoolean value, bool defaultValue)
        {
            return value == DefaultBoolean.Default ? defaultValue : value == DefaultBoolean.True;
        }
    }
}

namespace DevExpress.Data
{
    public enum UnboundColumnType
    {
        Bound = 0,
        Integer = 1,
        Decimal = 2,
        DateTime = 3,
        String = 4,
        Boolean = 5,
        Object = 6
    }

    public enum ColumnSortOrder
    {
        None = 0,
        Ascending = 1,
        Descending = 2
    }
}
