/*
 * Declares the late-bound COM contract for a component preview view. Callers choose the component
 * either by handle or by pattern and library path. They then set the camera, view rectangle, layer
 * visibility and configuration string, and refresh or clear the view. The hidden members pass host
 * objects as plain object, and every call is bound by DispId.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using DXP;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_ComponentPainterView
{
    [DispId( 506334 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetComponentByHandle(object argComponent);

    [DispId( 506335 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetVariantOption(object argVariantOption);

    /// <summary>
    /// The camera is described by a look-at point, four rotation values X, Y, Z and W, and a zoom
    /// multiplier, all doubles, unlike the int rectangles taken by SetViewRect and SetCamera.
    /// </summary>
    [DispId( 506336 )]
    void SetCameraAngle(double argLookAtX, double argLookAtY, double argLookAtZ, double argRotationX, double argRotationY, double argRotationZ, double argRotationW, double argZoomMultiplier);

    [DispId( 506337 )]
    void SetComponentByPath(string argPattern, string argLibraryPath);

    [DispId( 506338 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetDummyBoard();

    [DispId( 506339 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetVisibleLayer(IV7_Layer argLayer, bool argbState);

    [DispId( 506340 )]
    void SetAllLayersVisibilityState(bool argVisible);

    [DispId( 506341 )]
    void SetDirectXMode();

    [DispId( 506342 )]
    void SetViewRect(int argLowX, int argLowY, int argHighX, int argHighY);

    /// <summary>
    /// The key code is passed by ref, so the host may change the caller's value. The shift state
    /// arrives as an ITransportSet.
    /// </summary>
    [DispId( 506344 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void KeyDown(ref ushort argKey, ITransportSet argShift);

    [DispId( 506345 )]
    void RefreshView();

    [DispId( 506346 )]
    void ClearGraphicalObjects();

    [DispId( 506347 )]
    void SetCamera(int argLowX, int argLowY, int argHighX, int argHighY);

    [DispId( 506348 )]
    void ConfigView(string argParameters);

    /// <summary>
    /// This takes the same object argument as SetComponentByHandle but has its own DispId, so to
    /// the dispatcher the two are separate members.
    /// </summary>
    [DispId( 510371 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetComponentByHandle_1(object argComponent);
}
