namespace EDP
{
    /// <summary>
    ///  &lt;summary&gt;<br></br>
    ///  A 3D vector, used for representing points and direction in 3D space.<br></br>
    ///  &lt;/summary&gt;
    /// </summary>
    public struct SMBA_SDK_Vec3
    {
        /// <summary>Value of the X axis of a vector</summary>
        public float x;

        /// <summary>Value of the Y axis of a vector</summary>
        public float y;

        /// <summary>Value of the Z axis of a vector</summary>
        public float z;
    }
}
