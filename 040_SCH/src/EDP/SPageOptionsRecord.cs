namespace EDP
{
    /// <summary>
    ///  &lt;summary&gt;<br></br>
    ///  Defines a set of options for printing page.<br></br>
    ///  &lt;/summary&gt;
    /// </summary>
    public struct SPageOptionsRecord
    {
        /// <summary>Specify whether a printed image should be centered horizontally.</summary>
        public bool CenterHorizontal;

        /// <summary>Specify whether a printed image should be centered vertically.</summary>
        public bool CenterVertical;

        /// <summary>Print scale. Normally set to 1.0</summary>
        public double PrintScale;

        /// <summary>
        /// Horizontal correction held as a double beside PrintScale. This record gives it no unit,
        /// so carry over the value read back rather than inventing one.
        /// </summary>
        public double XCorrection;

        /// <summary>
        /// Vertical counterpart of XCorrection, with the same type and no stated unit.
        /// </summary>
        public double YCorrection;

        /// <summary>Defines print scale mode - fit document on page, fit page to document or scale mode.</summary>
        public TPrintScaleMode PrintScaleMode;

        /// <summary>Defines a kind of printed/exported output- current document or all document in the local project.</summary>
        public TPrintKind PrintKind;

        /// <summary>Printed page space on the left in Mils. Should be set to 0</summary>
        public int LeftOffset;

        /// <summary>Printed page space on the bottom in Mils. Should be set to 0</summary>
        public int BottomOffset;

        /// <summary>Printed border' width in Mils.</summary>
        public int BorderSize;

        /// <summary>Print orientation.</summary>
        public int Orientation;

        /// <summary>Printer page length in Mils. 0 means use printer driver default.</summary>
        public int PaperLength;

        /// <summary>Printer page width in Mils. 0 means use printer driver default.</summary>
        public int PaperWidth;

        /// <summary>Printer page type.</summary>
        public int PaperSource;

        /// <summary>Printer resolution scale. Normally set to 1</summary>
        public int Scale;

        /// <summary>Print quality</summary>
        public int PrintQuality;

        /// <summary>
        /// Raw int passed through like PaperSource and PrintQuality, not an enum; only values the
        /// printer driver accepts are meaningful.
        /// </summary>
        public int MediaType;

        /// <summary>
        /// Raw int like MediaType, with no enum here to limit its range.
        /// </summary>
        public int DitherType;

        /// <summary>Skip color check in the Color template of the PrintSetup dialog..</summary>
        public bool SkipColorCheck;

        /// <summary>
        /// Index of the selected paper. Check PaperIndexUnknown before relying on it.
        /// </summary>
        public int PaperIndex;

        /// <summary>
        /// When true, PaperIndex is not a dependable selection, so fall back to PaperLength and
        /// PaperWidth or the driver default.
        /// </summary>
        public bool PaperIndexUnknown;
    }
}
