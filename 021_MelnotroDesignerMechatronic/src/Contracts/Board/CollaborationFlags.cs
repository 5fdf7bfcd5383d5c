using System;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Copper items exported with a board; NoCopper exports none.
    /// </summary>
    [Flags]
    public enum BoardCopperExportFeatures
    {
        NoCopper = 0,
        Tracks = 1,
        Vias = 2,
        Pads = 4,
        CopperRegions = 8
    }

    /// <summary>
    /// Options of one collaboration exchange; None sets no option.
    /// </summary>
    [Flags]
    public enum BoardCollaborationFlags
    {
        None = 0,
        IgnoreDuplicatePadDesignators = 1,
        BaselineUnitImperial = 2,
        /// <summary>
        /// The design carries layer materials only; hole changes are not detected against it.
        /// </summary>
        MaterialsOnly = 4
    }
}
