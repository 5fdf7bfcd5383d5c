/*
 * Late-bound dispatch collection of external files, read by count and by index.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IExternalFiles
    {
        [DispId(5923)]
        int Count();

        /// <summary>
        /// Hidden untyped getter; GetFileInfo casts its result.
        /// </summary>
        [DispId(5924)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFileInfo(int argIndex);
    };
}
