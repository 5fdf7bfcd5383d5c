namespace EDP
{
    /// <summary>
    ///  &lt;summary&gt;<br></br>
    ///  Defines a Rectangle with double values<br></br>
    ///  &lt;/summary&gt;
    /// </summary>
    public struct SCMP_Rect
    {
        /// <summary>Minimum X value of a rectangle</summary>
        public double MinX;

        /// <summary>Minimum Y value of a rectangle</summary>
        public double MinY;

        /// <summary>Maximum X value of a rectangle</summary>
        public double MaxX;

        /// <summary>Maximum Y value of a rectangle</summary>
        public double MaxY;
    }
}
