namespace EDP
{
    /// <summary>
    ///  &lt;summary&gt;<br></br>
        /// Defines a simple vector with double type values<br></br>
    ///  &lt;/summary&gt;
    /// </summary>
    public struct SMBAVec3
    {
        /// <summary>Value of the X axis of a vector</summary>
        public double X;

        /// <summary>Value of the Y axis of a vector</summary>
        public double Y;

        /// <summary>Value of the Z axis of a vector</summary>
        public double Z;
    }
}
