/*
 * Builds and reads geometric polygons through their interface. Contours go in as object and come
 * back downcast to IPCB_Contour. Replicate returns the copy as IPCB_GeometricPolygon. Every
 * downcast yields null when the interface result has another type.
 */
namespace PCB;
using System.Windows.Forms;


using DXP;
public static class IPCB_GeometricPolygonHelper
{
    public static IPCB_Contour GetState_Contour (this IPCB_GeometricPolygon pcb_geometricpolygonIntf, int argI)
    {
        // The index argI is passed through unchecked.
        return pcb_geometricpolygonIntf.Internal_GetState_Contour ( argI) as IPCB_Contour ;
    }

    public static IPCB_Contour AddContourIsHole (this IPCB_GeometricPolygon pcb_geometricpolygonIntf, IPCB_Contour argContour, bool argIsHole)
    {
        object i = argContour;
        // Returns the contour the interface reports as added, not the argument itself; the hole
        // flag passes through as given.
        return pcb_geometricpolygonIntf.Internal_AddContourIsHole ( i, argIsHole) as IPCB_Contour ;
    }

    public static IPCB_Contour AddContour (this IPCB_GeometricPolygon pcb_geometricpolygonIntf, IPCB_Contour argContour)
    {
        object i = argContour;
        return pcb_geometricpolygonIntf.Internal_AddContour ( i) as IPCB_Contour ;
    }

    public static IPCB_Contour AddEmptyContour (this IPCB_GeometricPolygon pcb_geometricpolygonIntf)
    {
        // AddEmptyContour takes no input and returns the new contour for the caller to fill.
        return pcb_geometricpolygonIntf.Internal_AddEmptyContour (  ) as IPCB_Contour ;
    }

    public static IPCB_GeometricPolygon Replicate (this IPCB_GeometricPolygon pcb_geometricpolygonIntf)
    {
        return pcb_geometricpolygonIntf.Internal_Replicate (  ) as IPCB_GeometricPolygon ;
    }
}
