namespace SCH {

    // ---------------------------------------------------------------------------
    // TSupplierLifecycleStatusID
    // ---------------------------------------------------------------------------
    // If a qualifying part is returned in a search on the Melnotro supplier portal it may
    // be assigned one of these lifecycle status identifiers.


    public enum TSupplierLifecycleStatusID
    {
        /// <summary>
        /// Unknown is value 0, so a part with no reported status reads as unknown.
        /// </summary>
        eLifecycleStatus_Unknown,       // Unknown part status
        eLifecycleStatus_New,           // New part
        eLifecycleStatus_Production,    // Production part
        /// <summary>
        /// NRND, EOL and Obsolete follow Production in order of advancing lifecycle.
        /// </summary>
        eLifecycleStatus_NRND,          // Not recommended for new designs part
        eLifecycleStatus_EOL,           // End of life part
        eLifecycleStatus_Obsolete       // Obsolete part
    }
}
