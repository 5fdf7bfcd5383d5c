namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// A 3D camera of the host's board view, as read from it: look-at point, orientation quaternion,
    /// zoom, up vector, field of view, the view's size in pixels and the folding rate (fields, as
    /// the host reads them into out parameters).
    /// </summary>
    public struct CustomCameraSettings
    {
        public float LookAtX;
        public float LookAtY;
        public float LookAtZ;
        public float QuatX;
        public float QuatY;
        public float QuatZ;
        public float QuatW;
        public double Zoom;
        public float UpX;
        public float UpY;
        public float UpZ;
        public float Fov;
        public int ScreenWidth;
        public int ScreenHeight;
        public float FoldingRate;

        /// <summary>
        /// Looking straight down on the board: no rotation, up along Y, zoom 1.
        /// </summary>
        public static CustomCameraSettings TopCamera()
        {
            return new CustomCameraSettings { QuatW = 1, UpY = 1, Zoom = 1 };
        }
    }
}
