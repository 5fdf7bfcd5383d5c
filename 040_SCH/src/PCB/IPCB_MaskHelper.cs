using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB {
    // The interface IPCB_MaskHelper is a convenience interface to determine paste and solder mask
    // You have to pass in a polygon that represents the exposed pad/via shape of the layer for which you are
    // calculating the mask. This polygon is then expanded according to the current pcb rules and returns
    // that expanded polygon. So you can call it for the copper layers to get the soldermask polygons.
    // You can also call it for the solder mask layer to get the paste polygons.
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_MaskHelper {
      // Calculates the expansion polygon needed to satisfy the specified mask expansion rule.
      // The function input is the polygon, usually a pad/via exposed metal polygon, and the polygon returned
      // is the original polygon expanded by the mask expansion specified in the current PCB Rules. The
      // GetMasterPolygon in PCBSelectionsGeometry.pas (introduced in the 012700 SP1 update) will build an appropriate
      // polygon from pads and vias found within a given area, which can then be passed to this function.
      [DispId(507105), EditorBrowsable(EditorBrowsableState.Never)]
      bool GenerateMaskPolygon(object argSignalLayerPolygon, int argMaskExpansion, out IPCB_GeometricPolygon argMaskPolygon);
    }
}
