using System.ComponentModel;

namespace EDP
{
    /// <summary>
    /// Get the Bill of Material parameter type.
    /// </summary>
    public enum TBomParameterType
    {
        /// <summary>
        /// A BOM parameter that contains string value.
        /// </summary>
        [Description("String")]
        ptString = 0,

        /// <summary>
        /// A BOM parameter that contains True or False value.
        /// </summary>
        [Description("Boolean")]
        ptBoolean = 1,

        /// <summary>
        /// A BOM parameter that contains a number.
        /// </summary>
        [Description("Integer")]
        ptInteger = 2,

        /// <summary>
        /// A BOM parameter that contains a floating point number.
        /// </summary>
        [Description("Float")]
        ptFloat = 3,
    }
}
