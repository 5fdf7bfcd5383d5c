using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB {
  // Specifies a rule for the allowable width range of a
  // track.
  [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IPCB_MaxMinWidthConstraint : IPCB_Rule, IPCB_Primitive {
    // This rule's required results. The net under consideration should
    // be composed with tracks having a real width or distance within the range defined by the 2 values below.
    [DispId(506590), EditorBrowsable(EditorBrowsableState.Never)]
    int GetState_MaxWidth(IV7_Layer argL);
    /// <summary>
    /// Widths are stored per layer, so each layer can have its own range.
    /// </summary>
    [DispId(506591), EditorBrowsable(EditorBrowsableState.Never)]
    int GetState_MinWidth(IV7_Layer argL);
    /// <summary>
    /// The favored width is the one used when routing, and lies between the minimum and maximum.
    /// </summary>
    [DispId(506592), EditorBrowsable(EditorBrowsableState.Never)]
    int GetState_FavoredWidth(IV7_Layer argL);
    /// <summary>
    /// When True, widths come from the impedance values below rather than the fixed widths.
    /// </summary>
    [DispId(506593)]
    bool GetState_ImpedanceDriven();
    /// <summary>
    /// Impedance limits are doubles, unlike the integer widths.
    /// </summary>
    [DispId(506594)]
    double GetState_MinImpedance();
    [DispId(506595)]
    double GetState_MaxImpedance();
    [DispId(506596)]
    double GetState_FavoredImpedance();

    /// <summary>
    /// Setting a width changes only the given layer.
    /// </summary>
    [DispId(506597), EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_MaxWidth(IV7_Layer argL, int argValue);
    [DispId(506598), EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_MinWidth(IV7_Layer argL, int argValue);
    [DispId(506599), EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_FavoredWidth(IV7_Layer argL, int argValue);
    /// <summary>
    /// Turning this on makes the impedance range govern width, so set the impedance values as well.
    /// </summary>
    [DispId(506600)]
    void SetState_ImpedanceDriven(bool argValue);
    [DispId(506601)]
    void SetState_MinImpedance(double argValue);
    [DispId(506602)]
    void SetState_MaxImpedance(double argValue);
    [DispId(506603)]
    void SetState_FavoredImpedance(double argValue);

    // This option specifies whether or not to allow objects connected
    // to a copper area to be checked.
    [DispId(510290)]
    bool GetState_CheckConnectedCopper();
    /// <summary>
    /// Controls whether objects joined to a copper area are included in the width check.
    /// </summary>
    [DispId(510291)]
    void SetState_CheckConnectedCopper(bool argValue);
  }
}
