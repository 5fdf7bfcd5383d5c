namespace EDP
{
    /// <summary>
    ///  &lt;summary&gt;<br></br>
        /// A matrix with four lines and four columns, used for rotations and representing points in 3D space.<br></br>
    ///  &lt;/summary&gt;
    /// </summary>
    public struct SMBA_SDK_Mat4
    {
        /// <summary>
        /// Named s followed by the row and column digits, as in SMBAMat4, but in single precision.
        /// Copying from SMBAMat4 needs an explicit double-to-float cast, which can lose precision.
        /// </summary>
        public float s00;

        public float s01;

        public float s02;

        public float s03;

        public float s10;

        public float s11;

        public float s12;

        public float s13;

        public float s20;

        public float s21;

        public float s22;

        public float s23;

        public float s30;

        public float s31;

        public float s32;

        public float s33;
    }
}
