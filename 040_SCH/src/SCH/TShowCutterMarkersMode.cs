namespace SCH {

    // ---------------------------------------------------------------------------
    // TShowCutterMarkersMode
    // ---------------------------------------------------------------------------
    // Defines when Room definition vertices should show a marker that shows the
    // area of the Room that lies within its half cutter boundary.

    public enum TShowCutterMarkersMode
    {
        /// <summary>
        /// Mirrors the box mode order, so Never, Always and OnPolyline share the values 0, 1 and 2
        /// in both enums.
        /// </summary>
        eMarkersNever,    // Never show markers
		eMarkersAlways,   // Always show markers
		eMarkersOnPolyline // Show markers on the vertices of a Room definition polyline that is being modified
	}
}
