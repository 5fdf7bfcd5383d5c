using System.ComponentModel;

namespace EDP
{
    /// <summary>
    /// Specify the type of component for BOM report.
    /// </summary>
    public enum TBomIncludeNotFitted
    {
        /// <summary>
        /// Include fitted components only.
        /// </summary>
        [Description("Fitted Components Only")]
        infFitted = 0,

        /// <summary>
        /// Include all components.
        /// </summary>
        [Description("All Components")]
        infAll = 1,

        /// <summary>
        /// Include not fitted components only.
        /// </summary>
        [Description("Not Fitted Components Only")]
        infNotFitted = 2,

        /// <summary>
        /// Include replaced (fitted and not fitted) components only.
        /// </summary>
        [Description("Replaced Components Only")]
        infReplaced = 3,
    }
}
