/*
 * Dispatch interface over a collection the server holds: Clear and GetCount act on the whole
 * collection, and the hidden Add and Internal_GetItems pass items in and out as untyped objects.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IVcsRevisions
    {

        [DispId(1162)]
        void Clear();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1163)]
        void Add(object argItem);

        [DispId(1164)]
        int GetCount();

        /// <summary>
        /// The item comes back as a plain object, so callers must cast it to the type they expect.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1165)]
        object Internal_GetItems(int argIndex);
    }
}
