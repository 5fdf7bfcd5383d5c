// This file contains the interface for PCB FromTo

using System.Runtime.InteropServices;

namespace PCB
{
  /// <summary>
  /// Describes a from-to connection by the names of its from pad, to pad and net, each a string
  /// with a getter and a setter. Hidden members return the net and pad objects themselves, and the
  /// routed length is reported as an int.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IPCB_FromTo : IPCB_Primitive
  {
    [DispId(0x0007BC72)]
    string GetState_FromPad();
    
    [DispId(0x0007BC73)]
    string GetState_ToPad();
    
    [DispId(0x0007BC74)]
    string GetState_NetName();
    
    [DispId(0x0007BC75)]
    void SetState_FromPad(string argValue);
    
    [DispId(0x0007BC76)]
    void SetState_ToPad(string argValue);
    
    [DispId(0x0007BC77)]
    void SetState_NetName(string argValue);
    
    [DispId(0x0007BC78)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetNet();
    
    [DispId(0x0007BC79)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetFromPad();
    
    [DispId(0x0007BC7A)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetToPad();
    
    /// <summary>
    /// The routed length has a getter only; no setter is declared for it.
    /// </summary>
    [DispId(0x0007BC7B)]
    int GetState_RoutedLength();
  }
}
