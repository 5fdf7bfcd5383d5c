// This file contains the interface for PCB fanout control rule

using System.Runtime.InteropServices;

namespace PCB
{
  /// <summary>
  /// Holds the settings of a fanout control rule: the fanout style and direction, the BGA fanout
  /// direction and via mode, and a via grid. The style, the two directions and the via mode are raw
  /// ints behind hidden Internal_ getters and hidden setters. The via grid has a visible getter and
  /// setter.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IPCB_FanoutControlRule : IPCB_Rule, IPCB_Primitive
  {
    /// <summary>
    /// Each hidden Internal_GetState_ here pairs with a hidden SetState_ that has the same suffix,
    /// so a value is read and written through that matching pair.
    /// </summary>
    [DispId(0x0007BBB1)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_GetState_FanoutStyle();
    
    [DispId(0x0007BBB2)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_GetState_FanoutDirection();
    
    [DispId(0x0007BBB3)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_GetState_BGAFanoutDirection();
    
    [DispId(0x0007BBB4)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_GetState_BGAFanoutViaMode();
    
    [DispId(0x0007BBB5)]
    int GetState_ViaGrid();
    
    [DispId(0x0007BBB6)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    void SetState_FanoutStyle(int argValue);
    
    [DispId(0x0007BBB7)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    void SetState_FanoutDirection(int argValue);
    
    [DispId(0x0007BBB8)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    void SetState_BGAFanoutDirection(int argValue);
    
    [DispId(0x0007BBB9)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    void SetState_BGAFanoutViaMode(int argValue);
    
    [DispId(0x0007BBBA)]
    void SetState_ViaGrid(int argValue);
  }
}
