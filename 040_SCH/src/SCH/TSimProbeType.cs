namespace SCH {

    // ---------------------------------------------------------------------------
    // TSimProbeType
    // ---------------------------------------------------------------------------
    // Simulation data types that can be saved as pseudo-devices (probes) in a
    // schematic sheet for later analysis.

    public enum TSimProbeType
    {
        /// <summary>
        /// ptVoltage is value 0 and is therefore the default probe kind.
        /// </summary>
        ptVoltage, // voltage
		ptDiffVoltage, // differential voltage
		ptCurrent, // current
		/// <summary>
		/// Power is the product of voltage and current, e.g. 2 V x 0.5 A gives 1 W.
		/// </summary>
		ptPower // voltage x current
	}
}
