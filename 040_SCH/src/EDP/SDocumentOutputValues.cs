namespace EDP
{
    /// <summary>
    ///  &lt;summary&gt;<br></br>
    ///  Record<br></br>
    ///  Defines OutputValues calculated by ProposeOutputValues method<br></br>
    ///  &lt;/summary&gt;
    /// </summary>
    public struct SDocumentOutputValues
    {
        /// <summary>X overall scale calcutated for a printing document</summary>
        public double OverallScaleX;

        /// <summary>Y overall scale calcutated for a printing document</summary>
        public double OverallScaleY;

        /// <summary>Print scale calcutated for a printing document</summary>
        public double PrintScale;

        /// <summary>X tile number calcutated for a printing document</summary>
        public int TileX;

        /// <summary>Y tile number calcutated for a printing document</summary>
        public int TileY;

        /// <summary>Minimum X value of a printing document</summary>
        public int MinX;

        /// <summary>Minimum Y value of a printing document</summary>
        public int MinY;

        /// <summary>Maximum X value of a printing document</summary>
        public int MaxX;

        /// <summary>Maximum Y value of a printing document</summary>
        public int MaxY;
    }
}
