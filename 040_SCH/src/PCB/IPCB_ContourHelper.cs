/*
 * Contour helpers that pass contour arguments to the interface as object. Replicate downcasts the
 * untyped copy back to IPCB_Contour, giving null if the type does not match.
 */
namespace PCB;
using System.Windows.Forms;


using DXP;
public static class IPCB_ContourHelper
{
    public static void AddContour (this IPCB_Contour pcb_contourIntf, IPCB_Contour argC, int argStartIndex, int argEndIndex)
    {
        object i = argC;
        // The start and end indices reach the interface unchecked, so any range rules are enforced
        // there.
        pcb_contourIntf.AddContour ( i, argStartIndex, argEndIndex) ;
    }

    public static void AddContour_1 (this IPCB_Contour pcb_contourIntf, IPCB_Contour argC)
    {
        object i = argC;
        pcb_contourIntf.AddContour_1 ( i) ;
    }

    public static IPCB_Contour Replicate (this IPCB_Contour pcb_contourIntf)
    {
        return pcb_contourIntf.Internal_Replicate (  ) as IPCB_Contour ;
    }
}
