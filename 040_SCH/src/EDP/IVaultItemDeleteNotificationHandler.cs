/*
 * Callback dispatch interface with one hook before and one after vault items are deleted. Each
 * hook gets the vault as an untyped object and all affected item GUIDs packed into a single
 * string.
 */
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;

namespace EDP
{
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-c000-000000000046")]
    public interface IVaultItemDeleteNotificationHandler
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(513771)]
        void OnBeforeItemDelete(object argVault, string argItemGUIDs);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(513772)]
        void OnAfterItemDelete(object argVault, string argItemGUIDs);
    }
}
