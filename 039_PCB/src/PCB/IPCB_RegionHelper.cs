/*
 * Extension methods for IPCB_Region that cast its kind between TRegionKind and int and pass its
 * polygon and contours across as typed interfaces. Getters cast the object result with as and
 * return null for other types. Setters widen the typed argument to object before passing it on.
 */
using DXP;
using Incremental = DXP.Incremental;
using Melnotro.OM;
using Melnotro.AD.Database;
using Melnotro.AD.Database.Scripting;

namespace PCB
{
	public static  class IPCB_RegionHelper
		{
		public static TRegionKind GetState_Kind(this IPCB_Region pcb_regionIntf)
			{
			int intfVar =  pcb_regionIntf.Internal_GetState_Kind();
			return (TRegionKind)intfVar;
			
		}
		/// <summary>
		/// The kind is sent as its underlying int, the same form Internal_GetState_Kind returns.
		/// </summary>
		public static void SetState_Kind(this IPCB_Region pcb_regionIntf, TRegionKind argValue)
			{
			int localIntfVar1 = (int)argValue;
			pcb_regionIntf.SetState_Kind(localIntfVar1);
			
		}
		public static  IPCB_GeometricPolygon GetGeometricPolygon( this IPCB_Region pcb_regionIntf  )
			{
			object resultIntf = pcb_regionIntf.Internal_GetGeometricPolygon(  );
			return resultIntf as IPCB_GeometricPolygon;
			
		} 
		public static  IPCB_Contour GetMainContour( this IPCB_Region pcb_regionIntf  )
			{
			object resultIntf = pcb_regionIntf.Internal_GetMainContour(  );
			return resultIntf as IPCB_Contour;
			
		} 
		/// <summary>
		/// The hole index goes through unchecked, so its valid range is whatever the region
		/// accepts.
		/// </summary>
		public static  IPCB_Contour GetHole( this IPCB_Region pcb_regionIntf, int argI  )
			{
			object resultIntf = pcb_regionIntf.Internal_GetHole( argI );
			return resultIntf as IPCB_Contour;
			
		} 
		/// <summary>
		/// Widening to object performs no check, so a null contour is forwarded to the region as
		/// null.
		/// </summary>
		public static  void SetOutlineContour( this IPCB_Region pcb_regionIntf, IPCB_Contour argContour  )
			{
			object argContourcasted = argContour;
			pcb_regionIntf.SetOutlineContour( argContourcasted );
			
		} 
		public static  void SetGeometricPolygon( this IPCB_Region pcb_regionIntf, IPCB_GeometricPolygon argGeometricPolygon  )
			{
			object argGeometricPolygoncasted = argGeometricPolygon;
			pcb_regionIntf.SetGeometricPolygon( argGeometricPolygoncasted );
			
		} 
		}
}
