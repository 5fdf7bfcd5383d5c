namespace SCH {

    // ---------------------------------------------------------------------------
    // TTextVertAnchor
    // ---------------------------------------------------------------------------
    // Used to specify how text boxes are stretched if the boundary is adjusted

    public enum TTextVertAnchor
    {
        /// <summary>
        /// None is value 0, so by default the box is not stretched vertically.
        /// </summary>
        eTextVertAnchor_None,
        eTextVertAnchor_Both,
        eTextVertAnchor_Top,
        eTextVertAnchor_Bottom
    }
}
