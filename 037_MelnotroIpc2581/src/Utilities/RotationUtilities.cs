using Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers;

namespace Melnotro.Ipc2581.Utilities
{
    /// <summary>
    /// Converts a host rotation (degrees, counter-clockwise seen from the top) to the rotation
    /// written in an Xform.
    /// </summary>
    public static class RotationUtilities
    {
        /// <summary>
        /// An object on the bottom side is written mirrored, and IPC-2581 applies the mirror
        /// before the rotation, so its angle turns the other way: 90 on the bottom gives 270.
        /// Results lie in [0, 360).
        /// </summary>
        public static double ExportObjectRotation(double rotation, IBoardLayer layer)
        {
            double result = rotation % 360;
            if (layer != null && layer.LayerSide == BoardLayerSide.Bottom)
            {
                result = (360 - result) % 360;
            }
            if (result < 0)
            {
                result += 360;
            }
            return result;
        }
    }
}
