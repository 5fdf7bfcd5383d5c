namespace SCH {

    // ---------------------------------------------------------------------------
    // TTextHorzAnchor
    // ---------------------------------------------------------------------------
    // Used to specify how text boxes are stretched if the boundary is adjusted

    public enum TTextHorzAnchor
    {
        /// <summary>
        /// None is value 0, so by default the box is not stretched.
        /// </summary>
        eTextHorzAnchor_None,
        eTextHorzAnchor_Both,
        eTextHorzAnchor_Left,
        eTextHorzAnchor_Right
    }
}
