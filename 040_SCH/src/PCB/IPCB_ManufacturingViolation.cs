/*
 * Describes one manufacturing rule violation: its name, description, rule kind, layer, a target
 * value set against the actual value, and two points.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB {
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_ManufacturingViolation
    {
      [DispId(522550)] string GetName();
      [DispId(522551)] string GetDescription();
      /// <summary>
      /// Rule kind comes back as a raw int and is hidden from editor completion, as are the other
      /// Internal_ members here.
      /// </summary>
      [DispId(522552), EditorBrowsable(EditorBrowsableState.Never)] int Internal_GetRuleKind();
      [DispId(522553), EditorBrowsable(EditorBrowsableState.Never)] IV7_Layer Internal_GetLayerID();
      [DispId(522554)] string GetLayerName();
      [DispId(522555)] int GetTargetValue();
      [DispId(522556)] int GetActualValue();
      [DispId(522557), EditorBrowsable(EditorBrowsableState.Never)] ICoordPoint Internal_GetPoint1();
      [DispId(522558), EditorBrowsable(EditorBrowsableState.Never)] ICoordPoint Internal_GetPoint2();
    }
}
