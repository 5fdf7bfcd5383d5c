using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PrimitiveCounter
{
    // Returns the count of objects matching the passed in ID.
    [DispId(0x7B745)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    uint  GetObjectCount(int argObjectId);

    // Returns the count of objects matching all of the objects in the
    // Object Set object. ie a set consisting of pad,via will return the count
    // of all vias and pads.
    [DispId(0x7B746)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    uint  GetCount(DXP.ITransportSet argObjectSet);

    // Either pads or via;
    [DispId(0x7B747)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    uint  GetHoleCount(int argHoleType);

    [DispId(0x7B748)]
    uint  GetStringCount();
}
