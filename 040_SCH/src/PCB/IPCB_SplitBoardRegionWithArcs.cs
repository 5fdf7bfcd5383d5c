/*
 * Declares an IDispatch interface exposing an edge count, edges by index, and two board regions
 * labelled left and right. The edge and region getters return untyped objects.
 */
namespace PCB;

[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_SplitBoardRegionWithArcs
{
    /// <summary>
    /// Paired with Internal_GetProperty_Edge, which takes the index argIndex, when walking edges.
    /// </summary>
    [System.Runtime.InteropServices.DispId(524392)]
    int GetProperty_EdgeCount();
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(524393)]
    object Internal_GetProperty_Edge(int argIndex);
    /// <summary>
    /// Returned as object, so callers cast to the interface they expect; the right-hand region
    /// works the same way.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(524394)]
    object Internal_GetProperty_LeftBoardRegion();
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(524395)]
    object Internal_GetProperty_RightBoardRegion();
}
