// This file contains the interface for PCB factory

using System.Runtime.InteropServices;
using DXP;

namespace PCB
{
  /// <summary>
  /// Creates layer set objects: one with no argument, one from a single IV7_Layer, two from an
  /// ITransportSet, and the all-layers and signal-layers sets. Every result is returned as an
  /// untyped object through a hidden Internal_ member.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IPCB_Factory
  {
    [DispId(0x0007B4BB)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_CreateLayerSet();
    
    [DispId(0x0007B4BC)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_CreateLayerSet_1(IV7_Layer argLayer);
    
    [DispId(0x0007B4BD)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_AllLayers();
    
    [DispId(0x0007B4BE)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_SignalLayers();
    
    /// <summary>
    /// The _2 and _3 variants take the same ITransportSet parameter, so dispatch callers can tell
    /// them apart only by their DispIds.
    /// </summary>
    [DispId(0x0007B4BF)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_CreateLayerSet_2(ITransportSet argLayerSet);
    
    [DispId(0x0007B4C0)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_CreateLayerSet_3(ITransportSet argLayerSet);
  }
}
