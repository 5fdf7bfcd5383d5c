// This file contains the interface for PCB full component

using System.Runtime.InteropServices;

namespace PCB
{
  /// <summary>
  /// Gives read access to a component's identity and library data: component ID, designator,
  /// comment, description, library name and item ID, and vault, item and revision GUIDs as strings.
  /// Hidden members return the design variant, the footprint, the parameters and the system
  /// parameters as objects, and the kind as a raw int. No setters are declared on this interface.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IPCB_FullComponent
  {
    [DispId(0x0007F855)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetDesignVariant();
    
    [DispId(0x0007F856)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_GetKind();
    
    [DispId(0x0007F84B)]
    string GetComponentID();
    
    [DispId(0x0007F84F)]
    string GetDesignator();
    
    [DispId(0x0007F850)]
    string GetComment();
    
    [DispId(0x0007F857)]
    string GetDescription();
    
    [DispId(0x0007F858)]
    string GetLibraryName();
    
    [DispId(0x0007F859)]
    string GetLibraryItemID();
    
    /// <summary>
    /// The three GUIDs are returned as strings rather than Guid values, so callers parse them if
    /// they need Guid values.
    /// </summary>
    [DispId(0x0007F860)]
    string GetVaultGUID();
    
    [DispId(0x0007F861)]
    string GetItemGUID();
    
    [DispId(0x0007F862)]
    string GetRevisionGUID();
    
    [DispId(0x0007F863)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetFootprint();
    
    [DispId(0x0007F852)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetParameters();
    
    [DispId(0x00081CFB)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetSystemParameters();
  }
}
