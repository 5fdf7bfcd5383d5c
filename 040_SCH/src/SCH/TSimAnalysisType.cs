namespace SCH {

    // ---------------------------------------------------------------------------
    // TSimAnalysisType
    // ---------------------------------------------------------------------------
    // Types of simulation analyses that can be performed (Note: atNone should not
    // be in this enumeration but it is to preserve backwards compatibility).

    public enum TSimAnalysisType
    {
        /// <summary>
        /// atNone keeps value 0, so a default-initialized field reads as no analysis and every real
        /// analysis starts at 1.
        /// </summary>
        atNone,
        atOP,           // operating point
		atTransient,    // transient
		atAC,           // small signal AC
		atNoise,        // noise
		/// <summary>
		/// Only the listed device kinds can be swept; other devices are not valid targets for this
		/// analysis.
		/// </summary>
		atParamSweep,   // parameter sweep (RES, CAP, IND, VSRC, ISRC only)
		atDCSweep,      // DC source sweep (VSRC, ISRC only)
		atTempSweep,    // temperature sweep
		atTransferFunc, // DC small signal transform function
		atPoleZero,     // pole / zero analysis of small signal target function
		atMonteCarlo    // Monte Carlo analysis
	}
}
