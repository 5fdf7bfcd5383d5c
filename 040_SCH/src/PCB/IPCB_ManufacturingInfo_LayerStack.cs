/*
 * Gives the number of manufacturing layers and hands out each layer's data by index through
 * late-bound calls.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB {
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_ManufacturingInfo_LayerStack
    {
      [DispId(522544)]
      int GetLayerCount();
      /// <summary>
      /// The result is an untyped object that callers cast themselves.
      /// </summary>
      [DispId(522526), EditorBrowsable(EditorBrowsableState.Never)]
      object Internal_GetLayerData(int argLayerIndex);
    }
}
