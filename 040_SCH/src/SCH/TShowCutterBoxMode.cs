namespace SCH {

    // ---------------------------------------------------------------------------
    // TShowCutterBoxMode
    // ---------------------------------------------------------------------------
    // Define the conditions for showing half cutter boundary in Room Definition.

    public enum TShowCutterBoxMode
    {
        /// <summary>
        /// Members carry implicit values 0, 1, 2 in declaration order, so a new mode belongs at the
        /// end or stored values shift.
        /// </summary>
        eBoxNever, // Never show the half cutter boundary
        eBoxAlways, // Always show the half cutter boundary
        eBoxOnPolyline, // Show the half cutter boundary only when the Room definition is being modified using a polyline
    }
}
