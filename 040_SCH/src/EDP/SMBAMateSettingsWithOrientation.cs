namespace EDP
{
    /// <summary>
    ///  &lt;summary&gt;<br></br>
    ///  Defines the settings for mate relations with item orientation properties<br></br>
    ///  &lt;/summary&gt;
    /// </summary>
    public struct SMBAMateSettingsWithOrientation
    {
        /// <summary>The offset vector of the part that is to be mated</summary>
        public SMBAVec3 Offset;

        /// <summary>The Z rotation amount (in degrees) of the part that is to be mated</summary>
        public double Rotation;

        /// <summary>The orientation of the item that is to be mated</summary>
        public TMBAMateOrientation Orientation;
    }
}
