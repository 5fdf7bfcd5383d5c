namespace SCH {

    // ---------------------------------------------------------------------------
    // TWaveType
    // ---------------------------------------------------------------------------
    // Used to specify the data that is stored in a Wave

    public enum TWaveType
    {
        /// <summary>
        /// eSim is value 0 and is the default wave source.
        /// </summary>
        eSim,
        eGenerated,
        eDatapoints,
        eImported
    }
}
