/*
 * Declares an IDispatch interface for a polygon-shaped primitive that is also a group. Its outline
 * is an indexed list of IPolySegment values with a separate point count and area size. It offers
 * hit tests by coordinate or by primitive, geometric edits such as growing and rotating, and Pour
 * and RemovePour. Count and segments are written by separate setters, so a caller keeps them
 * consistent.
 */
namespace PCB;

[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_SplitPlane : IPCB_Group, IPCB_Primitive
{
    [System.Runtime.InteropServices.DispId(506244)]
    double GetState_AreaSize();
    /// <summary>
    /// SetState_PointCount and SetState_Segments are separate calls that this interface does not
    /// couple.
    /// </summary>
    [System.Runtime.InteropServices.DispId(506245)]
    int GetState_PointCount();
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506246)]
    IPolySegment Internal_GetState_Segments(int argI);
    [System.Runtime.InteropServices.DispId(506247)]
    void SetState_AreaSize(double argValue);
    [System.Runtime.InteropServices.DispId(506248)]
    void SetState_PointCount(int argValue);
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506249)]
    void SetState_Segments(int argI, IPolySegment argValue);
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506250)]
    bool GetState_HitPrimitive(object argPrimitive);
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506251)]
    bool PrimitiveInsidePoly(object argPrimitive);
    /// <summary>
    /// Takes no arguments and returns bool despite the SetState_ name.
    /// </summary>
    [System.Runtime.InteropServices.DispId(506252)]
    bool SetState_XSizeYSize_1();
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506253)]
    bool AcceptsLayer(int argLayer);
    /// <summary>
    /// Takes int X and Y. GetState_StrictHitTest is the other coordinate hit test with the same
    /// signature.
    /// </summary>
    [System.Runtime.InteropServices.DispId(506254)]
    bool PointInPolygon(int argHitX, int argHitY);
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506255)]
    ICoordRect Internal_xBoundingRectangle();
    [System.Runtime.InteropServices.DispId(506256)]
    bool GetState_StrictHitTest(int argHitX, int argHitY);
    [System.Runtime.InteropServices.DispId(506257)]
    void GrowPolyshape(int argDist);
    /// <summary>
    /// The pivot is in int coordinates while the angle argngle is a double.
    /// </summary>
    [System.Runtime.InteropServices.DispId(506258)]
    void RotateAroundXY(int argX, int argY, double argngle);
    /// <summary>
    /// Pour and RemovePour take no arguments and return nothing, so any effect has to be read
    /// through other members afterwards.
    /// </summary>
    [System.Runtime.InteropServices.DispId(522064)]
    void Pour();
    [System.Runtime.InteropServices.DispId(522065)]
    void RemovePour();
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(523628)]
    object Internal_GetNegativeRegion();
}
