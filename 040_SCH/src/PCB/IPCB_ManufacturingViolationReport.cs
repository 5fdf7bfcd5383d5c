/*
 * Holds a count of manufacturing violations and hands out each one by index.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB {
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_ManufacturingViolationReport
    {
      [DispId(522559)] int GetCount();
      /// <summary>
      /// Each entry arrives as an untyped object.
      /// </summary>
      [DispId(522560), EditorBrowsable(EditorBrowsableState.Never)] object Internal_GetViolations(int argIndex);
    }
}
