/*
 * Declares an IDispatch read-only array of IStrokeRecord entries. GetState_Count gives the size,
 * and Internal_GetState_StrokeRecord fetches one entry by index argI.
 */
namespace PCB;

[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_StrokeArray
{
    [System.Runtime.InteropServices.DispId(508160)]
    int GetState_Count();
    /// <summary>
    /// Hidden from completion but callable. No setter exists, so entries can't be changed through
    /// this interface.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(508161)]
    IStrokeRecord Internal_GetState_StrokeRecord(int argI);
}
