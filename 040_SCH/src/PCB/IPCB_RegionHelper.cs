/*
 * Reads and sets a region's kind and reaches its geometry: the whole geometric polygon, its outer
 * contour and its holes by index. Getters cast Internal_ results to the typed interfaces with as.
 * Setters pass contours and polygons as plain object references and the kind as its Int32 value.
 */
using DXP;
using System;

namespace PCB {
    public static class IPCB_RegionHelper
    {
        // Methods
        public static PCB.TRegionKind GetState_Kind(this PCB.IPCB_Region pcb_regionIntf)
        {
            return (PCB.TRegionKind)pcb_regionIntf.Internal_GetState_Kind();
        }
        
        public static void SetState_Kind(this PCB.IPCB_Region pcb_regionIntf, PCB.TRegionKind argValue)
        {
            System.Int32 NrOfArgValue = (System.Int32)argValue;
            pcb_regionIntf.SetState_Kind(NrOfArgValue);
        }
        
        public static PCB.IPCB_GeometricPolygon GetGeometricPolygon(this PCB.IPCB_Region pcb_regionIntf)
        {
            return pcb_regionIntf.Internal_GetGeometricPolygon() as PCB.IPCB_GeometricPolygon;
        }
        
        /**
         *  Get the external contour.
         */
        public static PCB.IPCB_Contour GetMainContour(this PCB.IPCB_Region pcb_regionIntf)
        {
            return pcb_regionIntf.Internal_GetMainContour() as PCB.IPCB_Contour;
        }
        
        /**
         *  Get the nth hole. First hole is index 0.
         */
        public static PCB.IPCB_Contour GetHole(this PCB.IPCB_Region pcb_regionIntf, System.Int32 argI)
        {
            // argI is forwarded unchecked; the result is null whenever the region returns
            // something other than an IPCB_Contour.
            return pcb_regionIntf.Internal_GetHole(argI) as PCB.IPCB_Contour;
        }
        
        public static void SetOutlineContour(this PCB.IPCB_Region pcb_regionIntf, PCB.IPCB_Contour argContour)
        {
            // The contour goes over as an object reference; this wrapper neither validates it nor
            // makes a copy.
            System.Object NrOfArgContour = argContour;
            pcb_regionIntf.SetOutlineContour(NrOfArgContour);
        }
        
        public static void SetGeometricPolygon(this PCB.IPCB_Region pcb_regionIntf, PCB.IPCB_GeometricPolygon argGeometricPolygon)
        {
            System.Object NrOfArgGeometricPolygon = argGeometricPolygon;
            pcb_regionIntf.SetGeometricPolygon(NrOfArgGeometricPolygon);
        }        
    }
}
