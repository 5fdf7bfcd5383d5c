/*
 * Holds the maximum falling-edge undershoot as a double; like its overshoot siblings, only the
 * DispIds differ.
 */
using System.Runtime.InteropServices;

namespace PCB {
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_MaxUndershootFall : IPCB_Rule, IPCB_Primitive {
      [DispId(506726)]
      double GetState_Maximum();
      [DispId(506727)]
      void SetState_Maximum(double argValue);
    }
}
