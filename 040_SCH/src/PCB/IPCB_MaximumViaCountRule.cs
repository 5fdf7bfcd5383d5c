using System.Runtime.InteropServices;

namespace PCB {
    /// <summary>
    /// Rule capping how many vias a single routed net may use.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_MaximumViaCountRule : IPCB_Rule, IPCB_Primitive {
      // Specifies the maximum number of vias allowed on a routed net.
      [DispId(506677)]
      int GetState_Limit();
      /// <summary>
      /// Setting zero would allow no vias on any net the rule covers.
      /// </summary>
      [DispId(506678)]
      void SetState_Limit(int argValue);
    }
}
