/*
 * Returns an IPCB3D_Vertex's point as a concrete GeomPoint3D, copying any other IGeomPoint3D
 * implementation into one and passing the interface's integer result through.
 */
using System;

using DXP;

namespace PCB
{
    public static class IPCB3D_VertexHelper
    {
		/// <returns>
		/// 
		/// Type <see cref="System.Int32"/>
		/// </returns>
		public static System.Int32 GetPoint(this IPCB3D_Vertex pcb3d_vertexIntf, out GeomPoint3D argpResultPoint)
		{
		    IGeomPoint3D argpResultPoint1 = new GeomPoint3D();
			int result = pcb3d_vertexIntf.GetPoint(out argpResultPoint1);
			if (!(argpResultPoint1 is GeomPoint3D))
			    argpResultPoint1 = new GeomPoint3D(argpResultPoint1);
			argpResultPoint = (GeomPoint3D)argpResultPoint1;
			return result;
		}
    }
}
