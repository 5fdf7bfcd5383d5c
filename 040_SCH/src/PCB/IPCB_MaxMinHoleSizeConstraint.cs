using System.Runtime.InteropServices;

namespace PCB {
  // A rule constraining the size or diameter of a hole (via or pad hole). The rule can
  // look at the absolute hole diameter or relatively against some other characteristic
  // of the hole. The basis of this comparison is the aspect ratio. Due to the opportunity
  // for a via to have multiple hole sizes along its height, the maximum or largest is always
  // tested.
  [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IPCB_MaxMinHoleSizeConstraint : IPCB_Rule, IPCB_Primitive {
    /// <summary>
    /// When True the integer limits apply; when False the percentage limits apply instead.
    /// </summary>
    [DispId(506750)]
    bool GetState_AbsoluteValues();
    /// <summary>
    /// Absolute limits are integer diameters in coordinate units.
    /// </summary>
    [DispId(506751)]
    int GetState_MaxLimit();
    [DispId(506752)]
    int GetState_MinLimit();
    /// <summary>
    /// Percent limits are doubles compared against the aspect ratio basis.
    /// </summary>
    [DispId(506753)]
    double GetState_MaxPercent();
    [DispId(506754)]
    double GetState_MinPercent();
    /// <summary>
    /// Switching this changes which pair of limits is checked; the other pair is kept but ignored.
    /// </summary>
    [DispId(506755)]
    void SetState_AbsoluteValues(bool argValue);
    [DispId(506756)]
    void SetState_MaxLimit(int argValue);
    [DispId(506757)]
    void SetState_MinLimit(int argValue);
    [DispId(506758)]
    void SetState_MaxPercent(double argValue);
    [DispId(506759)]
    void SetState_MinPercent(double argValue);
  }
}
