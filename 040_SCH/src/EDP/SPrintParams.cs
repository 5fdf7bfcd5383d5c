using System;



namespace EDP
{
    /// <summary>
    ///  &lt;summary&gt;<br></br>
    ///  A record defining print parameters to use when rendering the project document<br></br>
    ///  &lt;/summary&gt;
    /// </summary>
    public struct SPrintParams
    {
        /// <summary>Width of the page to print in mils</summary>
        public int PageWidth;

        /// <summary>Height of the page to print in mils</summary>
        public int PageHeight;

        /// <summary>Horizontal margin in mils</summary>
        public int HorizontalMargin;

        /// <summary>Vertical margin in mils</summary>
        public int VerticalMargin;

        /// <summary>The ratio of printout width to source width</summary>
        public double PrintRatioX;

        /// <summary>The ratio of printout height to source height</summary>
        public double PrintRatioY;

        /// <summary>The amount of pixels to offset the image by in the X axis</summary>
        public int PrintPageX;

        /// <summary>The amount of pixels to offset the image by in the Y axis</summary>
        public int PrintPageY;

        /// <summary>The device context to draw to</summary>
        public nuint PrinterDC;

        /// <summary>Whether or not to use color in the output</summary>
        public bool UseColor;

        /// <summary>Whether or not to fit the source to the output</summary>
        public bool FitToPage;

        /// <summary>Whether or not to center the image horizontally </summary>
        public bool CenterHorizontal;

        /// <summary>Whether or not to center the image vertically</summary>
        public bool CenterVertical;

        /// <summary>Signal range setting value</summary>
        public TSignalRange SignalRange;

        /// <summary>Time range setting value</summary>
        public TTimeRange TimeRange;

        /// <summary>Time scale setting value</summary>
        public TTimeScale TimeScale;

        /// <summary>
        /// Start of the time window used for printing, read together with TimeRange and TimeScale.
        /// It is a double, so fractional times are kept. For example, Start 0.5 and End 3.0 cover a
        /// span of 2.5 units.
        /// </summary>
        public double TimeRangeStart;

        /// <summary>
        /// End of the time window, paired with TimeRangeStart. The span is TimeRangeEnd −
        /// TimeRangeStart, so when End is not greater than Start the span is zero or negative and
        /// no positive range is described.
        /// </summary>
        public double TimeRangeEnd;

        /// <summary>Container for the user setting for the amount of pages across to use when printing</summary>
        public int PagesWide;
    }
}
