/*
 * Exposes the minimum silkscreen character width and height as two late-bound integer getters.
 */
using System.Runtime.InteropServices;

namespace PCB {
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_ManufacturingInfo_Silk
    {
      [DispId(522501)] int GetMinSilkCharWidth();
      [DispId(522502)] int GetMinSilkCharHeight();
    }
}
