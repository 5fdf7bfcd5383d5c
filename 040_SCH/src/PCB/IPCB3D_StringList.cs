/*
 * String list used for document labels. GetCount and GetAt use uint, while RemoveAt takes an int
 * index, so a cast is needed between them. Add, RemoveAt and RemoveAll change the list in place.
 */
using System.Runtime.InteropServices;

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB3D_StringList
    {
        [DispId(520168)]
        int GetCount(out uint argpCount);

        [DispId(520169)]
        int GetAt(uint argIndex, out string argpResultString);

        [DispId(520170)]
        int Add(string argdata);

        [DispId(520171)]
        int RemoveAt(int argIndex);

        [DispId(520172)]
        int RemoveAll();
    }
}
