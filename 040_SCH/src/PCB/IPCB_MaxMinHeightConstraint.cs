using System.Runtime.InteropServices;

namespace PCB {
  // A constraint on the height of a component. Typically what decides the height of a component
  // is its component courtyard. This rule considers  component type objects that are part
  // of a 3D model, which is normally unassociated with the courtyard.
  [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IPCB_MaxMinHeightConstraint : IPCB_Rule, IPCB_Primitive {
    /// <summary>
    /// Heights are integers in coordinate units; the rule expects minimum no greater than preferred
    /// and preferred no greater than maximum.
    /// </summary>
    [DispId(506811)]
    int GetState_MaxHeight();
    /// <summary>
    /// Setting minimum above maximum makes every component fail the rule.
    /// </summary>
    [DispId(506812)]
    int GetState_MinHeight();
    /// <summary>
    /// Spelled Prefered in both getter and setter; callers must use that exact name.
    /// </summary>
    [DispId(506813)]
    int GetState_PreferedHeight();
    [DispId(506814)]
    void SetState_MaxHeight(int argValue);
    [DispId(506815)]
    void SetState_MinHeight(int argValue);
    [DispId(506816)]
    void SetState_PreferedHeight(int argValue);
  }
}
