/*
 * Extension methods for IPCB3D_Face that return the surface type as an enum cast from the raw
 * uint, and that fetch the face's plane through PCB.IPCB3D_FaceHelper.
 */
using PCB;

namespace Melnotro.Designer.PcbDrawing
{
    public static class IPCB3D_FaceHelper
    {
        public static PCB3D_FaceSurfaceType GetFaceSurfaceType(this IPCB3D_Face face)
        {
            uint surfaceType;
            face.GetFaceSurfaceType(out surfaceType);
            return (PCB3D_FaceSurfaceType)surfaceType;
        }

        public static GeomPlane GetPlane(this IPCB3D_Face face)
        {
            GeomPlane returnedPlane;
            PCB.IPCB3D_FaceHelper.GetPlane(face, out returnedPlane);
            return returnedPlane;
        }
    }
}
