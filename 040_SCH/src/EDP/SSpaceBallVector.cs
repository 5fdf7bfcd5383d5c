namespace EDP
{
    /// <summary>
    ///  &lt;summary&gt;<br></br>
    ///  A record defining a vector<br></br>
    ///  &lt;/summary&gt;
    /// </summary>
    public struct SSpaceBallVector
    {
        /// <summary>The amount that the x axis has changed</summary>
        public float X;

        /// <summary>The amount that the y axis has changed</summary>
        public float Y;

        /// <summary>The amount that the z axis has changed</summary>
        public float Z;
    }
}
