// This file contains the interface for PCB embedded object

using System.Runtime.InteropServices;

namespace PCB
{
  /// <summary>
  /// Gives an embedded primitive a name and a description, each a string read with a GetState_
  /// getter and replaced with a SetState_ setter.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IPCB_Embedded : IPCB_Primitive
  {
    [DispId(0x0007BBEA)]
    string GetState_Name();
    
    [DispId(0x0007BBEB)]
    string GetState_Description();
    
    [DispId(0x0007BBEC)]
    void SetState_Name(string argValue);
    
    [DispId(0x0007BBED)]
    void SetState_Description(string argValue);
  }
}
