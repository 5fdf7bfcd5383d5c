/*
 * Extends the DXP drag-drop object with a count of data sheets and an indexed getter for each
 * one's URL.
 */
using System.Runtime.InteropServices;

namespace SCH;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IDragDropDataSheets : DXP.IDragDropObject
{
    [DispId(504245)]
    string GetDataSheetURL(int argI);

    [DispId(504246)]
    int DataSheetCount();
}
