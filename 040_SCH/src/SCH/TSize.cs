namespace SCH {

    // ---------------------------------------------------------------------------
    // TSize
    // ---------------------------------------------------------------------------
    // Used in drawing attributes, a size enumeration

    public enum TSize
    {
        /// <summary>
        /// eZeroSize is value 0, so the default size is zero rather than small.
        /// </summary>
        eZeroSize = 0,
        eSmall = 1,
        eMedium = 2,
        eLarge = 3
    }
}
