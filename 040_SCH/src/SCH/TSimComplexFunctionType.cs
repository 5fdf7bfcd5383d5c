namespace SCH {

    // ---------------------------------------------------------------------------
    // TSimComplexFunctionType
    // ---------------------------------------------------------------------------
    // Display filter functions that can be applied to probe data (complex probes only)

    public enum TSimComplexFunctionType
    {
        /// <summary>
        /// cfNone is value 0, so the default leaves complex probe data unfiltered.
        /// </summary>
        cfNone,             // nothing to do
		cfMagnitude,        // magnitude of complex transform function
		cfMagnitudeDB,      // magnitude of complex transform function (in dB)
		/// <summary>
		/// A Bode plot combines phase and magnitude, unlike the single-quantity entries around it.
		/// </summary>
		cfBodePlot,         // phase/magnitude Bode (PSpice) plot
		cfReal,             // real component only
        cfImaginary,        // imaginary component only
        cfPhaseDeg,         // phase transform function in degrees
		cfPhaseRad,         // phase transform function in radians
		cfGroupDelay        // Group delay
	}
}
