// This file contains the interface for PCB fill

using System.Runtime.InteropServices;

namespace PCB
{
  /// <summary>
  /// Exposes a rectangular fill primitive by its width, length and X/Y location, each an int read
  /// through a GetState_ getter and written through a SetState_ setter.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IPCB_Fill : IPCB_RectangularPrimitive, IPCB_Primitive
  {
    [DispId(0x0007D8CF)]
    int GetState_Width();
    
    [DispId(0x0007D8D0)]
    int GetState_Length();
    
    [DispId(0x0007D8D1)]
    void SetState_Width(int argNewValue);
    
    [DispId(0x0007D8D2)]
    void SetState_Length(int argNewValue);
    
    /// <summary>
    /// The location is set one axis at a time, so moving a fill in both directions takes two calls.
    /// </summary>
    [DispId(0x0007D8D3)]
    int GetState_LocationX();
    
    [DispId(0x0007D8D4)]
    int GetState_LocationY();
    
    [DispId(0x0007D8D5)]
    void SetState_LocationX(int argNewValue);
    
    [DispId(0x0007D8D6)]
    void SetState_LocationY(int argNewValue);
  }
}
