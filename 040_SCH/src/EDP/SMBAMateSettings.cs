namespace EDP
{
    /// <summary>
    ///  &lt;summary&gt;<br></br>
    ///  Defines the settings for mate relations<br></br>
    ///  &lt;/summary&gt;
    /// </summary>
    public struct SMBAMateSettings
    {
        /// <summary>The offset vector of the part that is to be mated</summary>
        public SMBAVec3 Offset;

        /// <summary>The Z rotation amount (in degrees) of the part that is to be mated</summary>
        public double Rotation;
    }
}
