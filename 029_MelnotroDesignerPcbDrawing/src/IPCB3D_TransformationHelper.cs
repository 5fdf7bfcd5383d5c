/*
 * Adapters that unpack WPF Point3D and Vector3D values into the separate X, Y and Z arguments that
 * the transformation's MirrorByPlane and Rotate calls expect; the angle is passed on as given.
 */
using System.Windows.Media.Media3D;
using PCB;

namespace Melnotro.Designer.PcbDrawing
{
    public static class IPCB3D_TransformationHelper
    {
        public static void MirrorByPlane(this IPCB3D_Transformation transformation, Point3D origin, Vector3D dir)
        {
            transformation.MirrorByPlane(origin.X, origin.Y, origin.Z, dir.X, dir.Y, dir.Z);
        }

        public static void Rotate(this IPCB3D_Transformation transformation, Vector3D dir, double angle)
        {
            transformation.Rotate(dir.X, dir.Y, dir.Z, angle);
        }
    }
}
