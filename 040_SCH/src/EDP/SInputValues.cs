namespace EDP
{
    /// <summary>
    ///  &lt;summary&gt;<br></br>
    ///  Defines input values for ProposeOutputValues method<br></br>
    ///  &lt;/summary&gt;
    /// </summary>
    public struct SInputValues
    {
        /// <summary>The width of a printable area in Mils</summary>
        public int MilsPrintingWidth;

        /// <summary>The height of a printable area in Mils</summary>
        public int MilsPrintingHeight;

        /// <summary>The width of a printable area in Pixels</summary>
        public int PixelPrintingWidth;

        /// <summary>The height of a printable area in Pixels</summary>
        public int PixelPrintingHeight;

        /// <summary>
        /// Overlap between neighbouring tiles when the printout spans more than one page; stored as
        /// an int like the printable-area fields above.
        /// </summary>
        public int OverlapHorizontal;

        public int OverlapVertical;

        public bool VectorDevice;

        public int MilsMarginLeft;

        public int MilsMarginBottom;

        /// <summary>
        /// Stored as a 32-bit unsigned value, unlike PrinterDC in SPrintParams, which is nuint.
        /// </summary>
        public uint ReferenceDC;

        public int PixelPageWidth;

        public int PixelPageHeight;

        public int PixelMarginLeft;

        public int PixelMarginBottom;

        public bool FitPrintSizeToDoc;

        public int MilsPageWidth;

        public int MilsPageHeight;

        /// <summary>
        /// A mil is 1/1000 inch, so pixels = mils × PixelsPerInch / 1000; for example, 8500 mils at
        /// 300 per inch gives 2550 pixels.
        /// </summary>
        public int PixelsPerInchX;

        public int PixelsPerInchY;

        public double FramesPerSecond;
    }
}
