/*
 * Typed wrappers over a board outline's interface. Geometry, split-line, bending-line and region
 * arguments are passed as object or as point and layer interfaces, and results are downcast with
 * as, giving null on a type mismatch. Split lines and bending lines follow the same pattern:
 * create from two CoordPoints, fetch by index, and delete by passing back the object that was
 * returned. Layers are passed either as a TV6_Layer int or as an IV7_Layer, depending on the
 * method.
 */
namespace PCB;
using System.Windows.Forms;


using DXP;
public static class IPCB_BoardOutlineHelper
{
    /// <summary>
    /// The primitive is upcast to object before the call, so the interface does no static type
    /// check on it.
    /// </summary>
    public static bool GetState_HitPrimitive_1 (this IPCB_BoardOutline pcb_boardoutlineIntf, IPCB_Primitive argPrimitive)
    {
        object i = argPrimitive;
        return pcb_boardoutlineIntf.GetState_HitPrimitive_1 ( i) ;
    }

    public static void InvalidatePlane (this IPCB_BoardOutline pcb_boardoutlineIntf, TV6_Layer argLayer)
    {
        // The layer enum is converted to its int value with no range check; any int-backed value
        // reaches the interface unchanged.
        int i = (int) argLayer;
        pcb_boardoutlineIntf.InvalidatePlane ( i) ;
    }

    public static IPCB_GeometricPolygon BoardOutline_GeometricPolygon (this IPCB_BoardOutline pcb_boardoutlineIntf)
    {
        return pcb_boardoutlineIntf.Internal_BoardOutline_GeometricPolygon (  ) as IPCB_GeometricPolygon ;
    }

    public static IPCB_GeometricPolygon BuildFromObjects_ReturnGeometricPolygon (this IPCB_BoardOutline pcb_boardoutlineIntf, V7_LayerBase argLayer)
    {
        // Unlike InvalidatePlane, this takes a V7_LayerBase and hands it over as an IV7_Layer
        // rather than an int.
        IV7_Layer i = argLayer;
        return pcb_boardoutlineIntf.Internal_BuildFromObjects_ReturnGeometricPolygon ( i) as IPCB_GeometricPolygon ;
    }

    public static IPCB_PolyRegShapesClipResult ClipWithPolyRegShapes (this IPCB_BoardOutline pcb_boardoutlineIntf, bool argUseHolesFromViaPad, bool argUseEmbedded)
    {
        return pcb_boardoutlineIntf.Internal_ClipWithPolyRegShapes ( argUseHolesFromViaPad, argUseEmbedded) as IPCB_PolyRegShapesClipResult ;
    }

    public static IPCB_SplitBoardRegionLine GetState_SplitLine (this IPCB_BoardOutline pcb_boardoutlineIntf, int argIndex)
    {
        return pcb_boardoutlineIntf.Internal_GetState_SplitLine ( argIndex) as IPCB_SplitBoardRegionLine ;
    }

    public static IPCB_SplitBoardRegionLine CreateSplitLine (this IPCB_BoardOutline pcb_boardoutlineIntf, CoordPoint argFromPoint, CoordPoint argToPoint)
    {
        // Both end points are converted to ICoordPoint before the call; CreateBendingLine prepares
        // its points the same way.
        ICoordPoint i = argFromPoint;
        ICoordPoint j = argToPoint;
        return pcb_boardoutlineIntf.Internal_CreateSplitLine ( i, j) as IPCB_SplitBoardRegionLine ;
    }

    public static void DeleteSplitLine (this IPCB_BoardOutline pcb_boardoutlineIntf, IPCB_SplitBoardRegionLine argSplitLine)
    {
        // DeleteSplitLine takes the IPCB_SplitBoardRegionLine that CreateSplitLine or
        // GetState_SplitLine returned, passed back as object.
        object i = argSplitLine;
        pcb_boardoutlineIntf.DeleteSplitLine ( i) ;
    }

    public static IPCB_BendingLine GetState_BendingLine (this IPCB_BoardOutline pcb_boardoutlineIntf, int argIndex)
    {
        return pcb_boardoutlineIntf.Internal_GetState_BendingLine ( argIndex) as IPCB_BendingLine ;
    }

    public static void DeleteBendingLine (this IPCB_BoardOutline pcb_boardoutlineIntf, IPCB_BendingLine argBendingLine)
    {
        object i = argBendingLine;
        pcb_boardoutlineIntf.DeleteBendingLine ( i) ;
    }

    public static void Set3DLock (this IPCB_BoardOutline pcb_boardoutlineIntf, bool argValue, IPCB_BoardRegion argPrefferedRegion)
    {
        // The preferred region is passed as object alongside the lock flag; the helper does not
        // check it for null.
        object i = argPrefferedRegion;
        pcb_boardoutlineIntf.Set3DLock ( argValue, i) ;
    }

    public static IPCB_BendingLine CreateBendingLine (this IPCB_BoardOutline pcb_boardoutlineIntf, CoordPoint argFromPoint, CoordPoint argToPoint, int argFoldIndex, int argRadius, double argAngle)
    {
        ICoordPoint i = argFromPoint;
        ICoordPoint j = argToPoint;
        // The fold index, radius and angle pass through unchanged; only the two points are
        // converted.
        return pcb_boardoutlineIntf.Internal_CreateBendingLine ( i, j, argFoldIndex, argRadius, argAngle) as IPCB_BendingLine ;
    }
}
