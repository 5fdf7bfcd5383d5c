namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    /// <summary>
    /// Converts lengths between board coordinates (PCB side) and meters (the host's model units). No part held the
    /// class; the conversions are the measurement-units service's (022), set when the hosting service starts.
    /// </summary>
    internal static class SwUnitConverter
    {
        /// <summary>Board coordinates to meters.</summary>
        public static CoordsToMeters PcbToSw { get; set; }

        /// <summary>Meters to board coordinates.</summary>
        public static MetersToCoords SwToPcb { get; set; }
    }
}
