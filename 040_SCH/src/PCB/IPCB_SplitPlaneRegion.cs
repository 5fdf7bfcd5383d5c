/*
 * Declares an IDispatch region interface that links to a split plane through an untyped object
 * getter and setter.
 */
namespace PCB;

[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_SplitPlaneRegion : IPCB_Region, IPCB_Primitive
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506864)]
    object Internal_GetState_SplitPlane();
    /// <summary>
    /// Takes object rather than IPCB_SplitPlane, so the compiler does not check what is passed.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506865)]
    void SetState_SplitPlane(object argValue);
}
