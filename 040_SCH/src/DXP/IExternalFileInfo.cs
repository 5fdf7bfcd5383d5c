/*
 * Late-bound dispatch interface for one external file entry, reading its name and usage by
 * dispatch ID.
 */
using System.Runtime.InteropServices;

namespace DXP
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IExternalFileInfo
    {
        [DispId(5921)]
        string FileName();
      
        [DispId(5922)]
        string UsedIn();
    };
}
