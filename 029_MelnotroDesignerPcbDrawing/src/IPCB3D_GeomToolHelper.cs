/*
 * Wraps the coplanarity test of IPCB3D_GeomTool, always passing the two fixed tolerances 1e-06 and
 * returning the out-parameter result.
 */
using PCB;

namespace Melnotro.Designer.PcbDrawing
{
    public static class IPCB3D_GeomToolHelper
    {
        public static bool IsCoplanar(this IPCB3D_GeomTool geomTool, GeomPlane firstPlane, GeomPlane secondPlane)
        {
            bool isCoplanar;
            geomTool.IsCoplanar(firstPlane, secondPlane, 1e-06, 1e-06, out isCoplanar);
            return isCoplanar;
        }
    }
}
