// This file contains the interface for PCB embedded board

using System.Runtime.InteropServices;

namespace PCB
{
  /// <summary>
  /// Describes an embedded board as a rectangular primitive. Its values are row and column counts
  /// with their spacing, a document path, a child board object, mirroring and an origin mode. Each
  /// value has a setter to match its getter, except the child board, which can only be read. Hidden
  /// members report a per-layer transmit state, apply a filter to an iterator the caller supplies,
  /// and return a forbidden-parameter list as an object.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IPCB_EmbeddedBoard : IPCB_RectangularPrimitive, IPCB_Primitive
  {
    [DispId(0x0007B797)]
    int GetState_RowCount();
    
    [DispId(0x0007B798)]
    int GetState_ColCount();
    
    [DispId(0x0007B799)]
    int GetState_RowSpacing();
    
    [DispId(0x0007B79A)]
    int GetState_ColSpacing();
    
    [DispId(0x0007B79B)]
    string GetState_DocumentPath();
    
    [DispId(0x0007B79C)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetState_ChildBoard();
    
    [DispId(0x0007B79D)]
    bool GetState_Mirror();
    
    [DispId(0x0007B79E)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_GetState_OriginMode();
    
    [DispId(0x0007B79F)]
    void SetState_RowCount(int argValue);
    
    [DispId(0x0007B7A0)]
    void SetState_ColCount(int argValue);
    
    [DispId(0x0007B7A1)]
    void SetState_RowSpacing(int argValue);
    
    [DispId(0x0007B7A2)]
    void SetState_ColSpacing(int argValue);
    
    [DispId(0x0007B7A3)]
    void SetState_DocumentPath(string argValue);
    
    [DispId(0x0007B7A4)]
    void SetState_Mirror(bool argValue);
    
    [DispId(0x0007B7A5)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    void SetState_OriginMode(int argValue);
    
    /// <summary>
    /// Takes one IV7_Layer and returns a bool for that layer only; no matching setter is declared.
    /// </summary>
    [DispId(0x0007FEB1)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    bool GetState_TransmitLayersEnabled(IV7_Layer argLayer);
    
    /// <summary>
    /// Acts on an iterator the caller supplies, passed as an untyped object; it returns nothing.
    /// </summary>
    [DispId(0x00080076)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    void ApplyFilterToIterator(object argIterator);
    
    [DispId(0x0008007E)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetForbiddenParameterList();
  }
}
