/*
 * Extension methods that let callers of an IPCB3D_Edge get geometry back as concrete GeomCircle,
 * GeomPoint3D and GeomLine objects. Each method calls the interface method of the same name and
 * wraps the returned object in the concrete class if it is not one already. It then returns the
 * interface's integer result unchanged.
 */
using System;

using DXP;

namespace PCB
{
    public static class IPCB3D_EdgeHelper
    {
		/// <returns>
		/// 
		/// Type <see cref="System.Int32"/>
		/// </returns>
		public static System.Int32 GetCircle(this IPCB3D_Edge pcb3d_edgeIntf, out GeomCircle argpResultCircle)
		{
		    // The out call below must assign this variable, so this value only gives it a start of
		    // the right interface type.
		    IGeomCircle argpResultCircle1 = new GeomCircle();
			int result = pcb3d_edgeIntf.GetCircle(out argpResultCircle1);
			// A result that already is a GeomCircle is kept as it is. Any other implementation is
			// copied into a new GeomCircle, so the cast below cannot throw.
			if (!(argpResultCircle1 is GeomCircle))
			    argpResultCircle1 = new GeomCircle(argpResultCircle1);
			argpResultCircle = (GeomCircle)argpResultCircle1;
			return result;
		}

		/// <returns>
		/// 
		/// Type <see cref="System.Int32"/>
		/// </returns>
		public static System.Int32 GetPoint(this IPCB3D_Edge pcb3d_edgeIntf, System.Double argparameter, out GeomPoint3D argpResultPoint)
		{
		    IGeomPoint3D argpResultPoint1 = new GeomPoint3D();
			int result = pcb3d_edgeIntf.GetPoint(argparameter, out argpResultPoint1);
			if (!(argpResultPoint1 is GeomPoint3D))
			    argpResultPoint1 = new GeomPoint3D(argpResultPoint1);
			argpResultPoint = (GeomPoint3D)argpResultPoint1;
			return result;
		}

		/// <returns>
		/// 
		/// Type <see cref="System.Int32"/>
		/// </returns>
		public static System.Int32 GetTesslatePoint(this IPCB3D_Edge pcb3d_edgeIntf, System.Int32 argIndex, out GeomPoint3D argpResultPoint)
		{
		    IGeomPoint3D argpResultPoint1 = new GeomPoint3D();
			// argIndex goes to the interface unchanged, and the point is wrapped the same way as
			// in GetPoint.
			int result = pcb3d_edgeIntf.GetTesslatePoint(argIndex, out argpResultPoint1);
			if (!(argpResultPoint1 is GeomPoint3D))
			    argpResultPoint1 = new GeomPoint3D(argpResultPoint1);
			argpResultPoint = (GeomPoint3D)argpResultPoint1;
			return result;
		}

		/// <returns>
		/// 
		/// Type <see cref="System.Int32"/>
		/// </returns>
		public static System.Int32 GetLine(this IPCB3D_Edge pcb3d_edgeIntf, out GeomLine argpResultLine)
		{
		    IGeomLine argpResultLine1 = new GeomLine();
			int result = pcb3d_edgeIntf.GetLine(out argpResultLine1);
			if (!(argpResultLine1 is GeomLine))
			    argpResultLine1 = new GeomLine(argpResultLine1);
			argpResultLine = (GeomLine)argpResultLine1;
			return result;
		}
    }
}
