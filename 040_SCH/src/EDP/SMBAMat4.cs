namespace EDP
{
    /// <summary>
    ///  &lt;summary&gt;<br></br>
    ///  Defines a 4D matrix that can be used for rotations and transformations in 3D-space.<br></br>
        /// Read more <a href="https://www.techopedia.com/definition/29000/4d-matrix">here</a>.<br></br>
    ///  &lt;/summary&gt;
    /// </summary>
    public struct SMBAMat4
    {
        /// <summary>
        /// Fields are named M followed by the row and then the column, so M03 is row 0, column 3.
        /// SMBA_SDK_Mat4 has the same 4×4 layout in float.
        /// </summary>
        public double M00;

        public double M01;

        public double M02;

        public double M03;

        public double M10;

        public double M11;

        public double M12;

        public double M13;

        public double M20;

        public double M21;

        public double M22;

        public double M23;

        public double M30;

        public double M31;

        public double M32;

        public double M33;
    }
}
