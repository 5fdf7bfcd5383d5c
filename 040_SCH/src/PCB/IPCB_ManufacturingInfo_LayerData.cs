/*
 * Reads one layer's manufacturing data through late-bound IDispatch calls: its kind, weight,
 * thickness and material name.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB {
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_ManufacturingInfo_LayerData
    {
      /// <summary>
      /// Layer kind comes back as a raw int and is hidden from editor completion.
      /// </summary>
      [DispId(522543), EditorBrowsable(EditorBrowsableState.Never)] int Internal_GetLayerKind();
      [DispId(522481)] double GetLayerWeight();
      [DispId(522482)] int GetThickness();
      [DispId(522483)] string GetMaterialName();
    }
}
