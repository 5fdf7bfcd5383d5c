namespace SCH {

    // ---------------------------------------------------------------------------
    // TUnit
    // ---------------------------------------------------------------------------
    // Used in drawing attributes, a unit of measurement

    public enum TUnit
    {
        /// <summary>
        /// Explicit values are fixed; eDXP is value 4.
        /// </summary>
        eMil = 0,
		eMM = 1,
		eIN = 2,
		eCM = 3,
		eDXP = 4,
        eM = 5,
		/// <summary>
		/// The two auto units are 6 and 7, after the fixed units.
		/// </summary>
		eAutoImperial = 6,
		eAutoMetric = 7
	}

    // Used in drawing attributes, a unit system

    public enum TUnitSystem
    {
		/// <summary>
		/// Explicit values keep stored unit systems stable.
		/// </summary>
		eImperial = 0,
		eMetric = 1
	}
}
