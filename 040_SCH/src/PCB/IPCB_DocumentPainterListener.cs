// This file contains the interface for PCB document painter listener

using System.Runtime.InteropServices;

namespace PCB
{
  /// <summary>
  /// Declares the callbacks a document painter's view raises to a listener: a drag on a primitive
  /// (begin, dragging, end, click), degree-of-freedom changes, and camera events for pan, rotate
  /// and zoom, plus a notice that primitives were meshed. The interface is dispatch-only, so every
  /// call is bound late through IDispatch by the DispId on each member.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IPCB_DocumentPainterListener
  {
    /// <summary>
    /// The drag callbacks take the primitive as an untyped object and an int degree of freedom, the
    /// same kind of int that SetDegreeOfFreedom on the view interface sets.
    /// </summary>
    [DispId(0x0007B9ED)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    double OnBeginDrag(object argPrim, int argDegreeOfFreedom);
    
    [DispId(0x0007B9EE)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    void OnClick(object argPrim, int argDegreeOfFreedom);
    
    [DispId(0x0007B9EF)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    void OnDragging(object argPrim, int argDegreeOfFreedom, double argDist);
    
    [DispId(0x0007B9F0)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    void OnDegreeOfFreedomChanged(int argDegreeOfFreedom);
    
    [DispId(0x0007B9F1)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    void OnEndDrag(object argPrim);
    
    [DispId(0x0007B9F2)]
    void OnPan(double argLookAtX, double argLookAtY, double argLookAtZ);
    
    [DispId(0x0007B9F3)]
    void OnPrimitivesMeshed();
    
    /// <summary>
    /// The four rotation values X, Y, Z and W match the four rotation arguments of SetCameraAngle
    /// on the view interface. The look-at point of OnPan and the zoom multiplier of OnZoom match
    /// that method's other arguments.
    /// </summary>
    [DispId(0x0007B9F4)]
    void OnRotate(double argRotationX, double argRotationY, double argRotationZ, double argRotationW);
    
    [DispId(0x0007B9F5)]
    void OnZoom(double argZoomMultiplier);
  }
}
