namespace SCH {

    // ---------------------------------------------------------------------------
    // TVisibleGrid
    // ---------------------------------------------------------------------------
    // Used to specify how the board canvas grid is displayed.

    public enum TVisibleGrid
    {
        /// <summary>
        /// eDotGrid is value 0 and is the default grid style.
        /// </summary>
        eDotGrid,
        eLineGrid
    }
}
