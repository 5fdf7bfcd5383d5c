using System.ComponentModel;

namespace EDP
{
    /// <summary>
    /// Active BOM Document View Mode
    /// </summary>
    public enum TActiveBomViewMode
    {
        /// <summary>
        /// Show document base BOM
        /// </summary>
        [Description("Base")]
        vmBase,

        /// <summary>
        /// Show document flat (enlarged) BOM
        /// </summary>
        [Description("Flat")]
        vmFlat,

        /// <summary>
        /// Show document consolidated (collapsed) BOM
        /// </summary>
        [Description("Consolidated")]
        vmConsolidated,
    }
}
