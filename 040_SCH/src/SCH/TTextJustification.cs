namespace SCH {

    // ---------------------------------------------------------------------------
    // TTextJustification
    // ---------------------------------------------------------------------------
    // Used to specify how text should be aligned relative to an anchor point.

    public enum TTextJustification
    {
        /// <summary>
        /// Rows run bottom, center, top and columns left, center, right, so value = row x 3 +
        /// column; TopRight is 2 x 3 + 2 = 8.
        /// </summary>
        eJustify_BottomLeft,
        eJustify_BottomCenter,
        eJustify_BottomRight,
        eJustify_CenterLeft,
        eJustify_Center,
        eJustify_CenterRight,
        eJustify_TopLeft,
        eJustify_TopCenter,
        eJustify_TopRight
    }
}
