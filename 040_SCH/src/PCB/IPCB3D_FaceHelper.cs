/*
 * Extension methods on IPCB3D_Face that return a point, plane, cylinder, cone or sphere as its
 * concrete Geom class rather than as an interface. Each one calls the interface method of the same
 * name. It then wraps the returned object with the concrete class's copy constructor unless it
 * already is that class, and returns the interface's integer result untouched.
 */
using System;

using DXP;

namespace PCB
{
    public static class IPCB3D_FaceHelper
    {
		/// <returns>
		/// 
		/// Type <see cref="System.Int32"/>
		/// </returns>
		public static System.Int32 GetPoint(this IPCB3D_Face pcb3d_faceIntf, System.Double argU, System.Double argV, out GeomPoint3D argpResultPoint)
		{
		    IGeomPoint3D argpResultPoint1 = new GeomPoint3D();
			int result = pcb3d_faceIntf.GetPoint(argU, argV, out argpResultPoint1);
			// Only results that are not a GeomPoint3D get wrapped, so an existing GeomPoint3D
			// instance is kept and the cast in the next assignment succeeds.
			if (!(argpResultPoint1 is GeomPoint3D))
			    argpResultPoint1 = new GeomPoint3D(argpResultPoint1);
			argpResultPoint = (GeomPoint3D)argpResultPoint1;
			return result;
		}

		/// <returns>
		/// 
		/// Type <see cref="System.Int32"/>
		/// </returns>
		public static System.Int32 GetPlane(this IPCB3D_Face pcb3d_faceIntf, out GeomPlane argpResultPlane)
		{
		    // This is a starting value only; the out argument of GetPlane overwrites it before it
		    // is read.
		    IGeomPlane argpResultPlane1 = new GeomPlane();
			int result = pcb3d_faceIntf.GetPlane(out argpResultPlane1);
			if (!(argpResultPlane1 is GeomPlane))
			    argpResultPlane1 = new GeomPlane(argpResultPlane1);
			argpResultPlane = (GeomPlane)argpResultPlane1;
			return result;
		}

		/// <returns>
		/// 
		/// Type <see cref="System.Int32"/>
		/// </returns>
		public static System.Int32 GetCylinder(this IPCB3D_Face pcb3d_faceIntf, out GeomCylinder argpResultCylinder)
		{
		    IGeomCylinder argpResultCylinder1 = new GeomCylinder();
			int result = pcb3d_faceIntf.GetCylinder(out argpResultCylinder1);
			// The same conversion rule as in GetPoint: any other IGeomCylinder implementation is
			// copied into a new GeomCylinder.
			if (!(argpResultCylinder1 is GeomCylinder))
			    argpResultCylinder1 = new GeomCylinder(argpResultCylinder1);
			argpResultCylinder = (GeomCylinder)argpResultCylinder1;
			return result;
		}

		/// <returns>
		/// 
		/// Type <see cref="System.Int32"/>
		/// </returns>
		public static System.Int32 GetCone(this IPCB3D_Face pcb3d_faceIntf, out GeomCone argpResultCone)
		{
		    IGeomCone argpResultCone1 = new GeomCone();
			int result = pcb3d_faceIntf.GetCone(out argpResultCone1);
			if (!(argpResultCone1 is GeomCone))
			    argpResultCone1 = new GeomCone(argpResultCone1);
			argpResultCone = (GeomCone)argpResultCone1;
			return result;
		}

		/// <returns>
		/// 
		/// Type <see cref="System.Int32"/>
		/// </returns>
		public static System.Int32 GetSphere(this IPCB3D_Face pcb3d_faceIntf, out GeomSphere argpResultSphere)
		{
		    IGeomSphere argpResultSphere1 = new GeomSphere();
			int result = pcb3d_faceIntf.GetSphere(out argpResultSphere1);
			if (!(argpResultSphere1 is GeomSphere))
			    argpResultSphere1 = new GeomSphere(argpResultSphere1);
			// The cast cannot fail here, because the check above leaves only GeomSphere instances.
			argpResultSphere = (GeomSphere)argpResultSphere1;
			return result;
		}
    }
}
