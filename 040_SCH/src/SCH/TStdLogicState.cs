namespace SCH {

    // ---------------------------------------------------------------------------
    // TStdLogicState
    // ---------------------------------------------------------------------------
    // The 9-value IEEE VHDL Standard Logic signal state.
    //
    // Note: In WaveEditor the Visible propoerty is ignored for this type of data -
    //       furthermore no part of the Waveform plot is listed as being visible for
    //       this time type of data.

    public enum TStdLogicState
    {
        /// <summary>
        /// Order follows the standard U, X, 0, 1, Z, W, L, H, - sequence, so the value is the
        /// position in that list, e.g. Forcing1 is 3.
        /// </summary>
        eStdLogic_Unitialized, // U - Uninitialized
        eStdLogic_ForcingUnknown, // X - Forcing Unknown
        eStdLogic_Forcing0, // 0 - Forcing 0
        eStdLogic_Forcing1, // 1 - Forcing 1
        /// <summary>
        /// Kept distinct from any high impedance value used elsewhere for unconnected pins.
        /// </summary>
        eStdLogic_HiZ, // Z - High Impedance  (this differs from eHighZ which often means N/C)
        eStdLogic_WeakUnknown, // W - Weak Unknown
        eStdLogic_Weak0, // L - Weak 0
        eStdLogic_Weak1, // H - Weak 1
        eStdLogic_DontCare  // - - Don't Care
    }
}
