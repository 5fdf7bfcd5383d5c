using System.Runtime.InteropServices;

namespace PCB {
  // Specifies a rule for minimum or maximum allowed length of an
  // electrical net.
  [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IPCB_MaxMinLengthConstraint : IPCB_Rule, IPCB_Primitive {
    // This rule's required results. The net under consideration should have a
    // real length or distance within the range defined by the 2 values below.
    [DispId(506604)]
    int GetState_MaxLimit();
    /// <summary>
    /// Keep the minimum at or below the maximum, or no length can satisfy the rule.
    /// </summary>
    [DispId(506605)]
    int GetState_MinLimit();
    /// <summary>
    /// Limits are integer lengths in coordinate units.
    /// </summary>
    [DispId(506606)]
    void SetState_MaxLimit(int argValue);
    [DispId(506607)]
    void SetState_MinLimit(int argValue);
  }
}
