using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// Iterator over the footprints of a library (IPCB_Library.LibraryIterator_Create); an IPCB_AbstractIterator
    /// like the board and group iterators.
    /// No file declared it; written from its uses.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB_LibraryIterator : IPCB_AbstractIterator
    {
    }
}
