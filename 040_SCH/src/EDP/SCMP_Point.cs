namespace EDP
{
    /// <summary>
    ///  &lt;summary&gt;<br></br>
    ///  Defines a Point with double coordinates<br></br>
    ///  &lt;/summary&gt;
    /// </summary>
    public struct SCMP_Point
    {
        /// <summary>X coordinate</summary>
        public double X;

        /// <summary>Y coordinate</summary>
        public double Y;
    }
}
