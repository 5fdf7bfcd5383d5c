/*
 * A rule primitive storing the maximum rising-edge undershoot as a double, exposed as one getter
 * and one setter.
 */
using System.Runtime.InteropServices;

namespace PCB {
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_MaxUndershootRise : IPCB_Rule, IPCB_Primitive {
      [DispId(506728)]
      double GetState_Maximum();
      [DispId(506729)]
      void SetState_Maximum(double argValue);
    }
}
