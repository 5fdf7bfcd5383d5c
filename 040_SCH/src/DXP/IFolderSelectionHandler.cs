/*
 * Callback contract for reporting a folder selection: a single late-bound HandleEvent receives the
 * vault, the folder and extra parameters as untyped objects.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFolderSelectionHandler
    {
        [DispId(3650)][EditorBrowsable(EditorBrowsableState.Never)] void HandleEvent(object argVault, object argFolder, object argParameters);
    }
}
