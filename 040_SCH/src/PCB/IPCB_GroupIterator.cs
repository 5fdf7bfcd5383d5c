using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// Iterator over the children of a group (IPCB_Group.GroupIterator_Create); like IPCB_BoardIterator it is an
    /// IPCB_AbstractIterator, whose helpers (FirstPCBObject, NextPCBObject, AddFilter_*) callers use.
    /// No file declared it; written from its uses.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB_GroupIterator : IPCB_AbstractIterator
    {
    }
}
