/*
 * Declares an IDispatch interface for a line given by two coordinate points. The points are read
 * one at a time but written only together.
 */
namespace PCB;

[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_SplitBoardRegionLine
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(522058)]
    ICoordPoint Internal_GetState_FromPoint();
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(522059)]
    ICoordPoint Internal_GetState_ToPoint();
    /// <summary>
    /// Both endpoints go in one call. To move just one end, a caller reads the other with its
    /// Internal_ getter and passes it back unchanged.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(522074)]
    void SetState_FromToPoints(ICoordPoint argFromPoint, ICoordPoint argToPoint);
}
