namespace SCH {

    // ---------------------------------------------------------------------------
    // TTapState
    // ---------------------------------------------------------------------------
    // State for a TAP, extracted from, or moved to a JTAG bus structure.

    public enum TTapState
    {
        /// <summary>
        /// TapState_Undefined is 0, so the sixteen standard TAP states take values 1 to 16.
        /// </summary>
        TapState_Undefined,
        TEST_LOGIC_RESET,
        RUN_TEST_IDLE,
        SELECT_DR,
        CAPTURE_DR,
        SHIFT_DR,
        EXIT1_DR,
        PAUSE_DR,
        EXIT2_DR,
        UPDATE_DR,
        /// <summary>
        /// IR states mirror the DR states in the same order, offset by seven.
        /// </summary>
        SELECT_IR,
        CAPTURE_IR,
        SHIFT_IR,
        EXIT1_IR,
        PAUSE_IR,
        EXIT2_IR,
        UPDATE_IR
    }
}
