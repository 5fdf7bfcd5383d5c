// This file contains the interface for PCB document painter view

using System.Runtime.InteropServices;
using DXP;

namespace PCB
{
  /// <summary>
  /// Drives a document painter view from the host. The view is given a board and a variant, is
  /// sized with SetBounds and has its camera placed with SetCameraAngle. Primitives are added,
  /// updated, selected or focused, and key presses are forwarded to it. A listener object is
  /// registered through SetDocumentPainterListener. The view configuration can be saved and
  /// restored as a pair of strings, a type and a config. Every member is dispatched by its DispId.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IPCB_DocumentPainterView
  {
    [DispId(0x0007B9F6)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    void AddOrUpdatePrim(object argPrim);
    
    [DispId(0x0007B9F7)]
    void ClearSelection();
    
    [DispId(0x0007B9F8)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    IRect Internal_ClientRect();
    
    [DispId(0x0007B9F9)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_FocusedPrimitive();
    
    [DispId(0x0007B9FA)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    void FocusPrimitive(object argPrim);
    
    /// <summary>
    /// The type string and config string returned here through out parameters form the pair that
    /// SetState_ViewConfigFromString takes back; both methods also return a bool.
    /// </summary>
    [DispId(0x0007B9FB)]
    bool GetState_ViewConfigAsString(out string argConfigType, out string argConfig);
    
    /// <summary>
    /// argKey is passed by ref, so the callee can change the key value that the caller sees after
    /// the call returns.
    /// </summary>
    [DispId(0x0007B9FC)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    void KeyDown(ref ushort argKey, ITransportSet argShift);
    
    [DispId(0x0007B9FD)]
    bool RunLayerConfigurationDialog();
    
    [DispId(0x0007B9FE)]
    void ShowFloorShadow(bool argEnabled);
    
    [DispId(0x0007B9FF)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    void SelectPrimitive(object argPrim);
    
    [DispId(0x0007BA00)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    void SetBoard(object argBoard);
    
    [DispId(0x0007BA01)]
    void SetBounds(int argLeft, int argTop, int argWidth, int argHeight);
    
    /// <summary>
    /// Sets the look-at point, a four-component rotation and a zoom multiplier in one call. The
    /// listener's OnPan, OnRotate and OnZoom report these same values one group at a time.
    /// </summary>
    [DispId(0x0007BA02)]
    void SetCameraAngle(double argLookAtX, double argLookAtY, double argLookAtZ, double argRotationX, double argRotationY, double argRotationZ, double argRotationW, double argZoomMultiplier);
    
    [DispId(0x0007BA03)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    void SetDegreeOfFreedom(int argDegreeOfFreedom);
    
    [DispId(0x0007BA04)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    void SetDocumentPainterListener(object argCameraMoveListener);
    
    [DispId(0x0007BA05)]
    void SetInteractive(bool argValue);
    
    [DispId(0x0007BA06)]
    bool SetState_ViewConfigFromString(string argConfigType, string argConfig);
    
    [DispId(0x0007BA07)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    void SetVariant(object argVariant);
    
    /// <summary>
    /// Zoom takes an integer delta, while SetCameraAngle and OnZoom use a double multiplier.
    /// </summary>
    [DispId(0x0007BA08)]
    void Zoom(int argDelta);
  }
}
