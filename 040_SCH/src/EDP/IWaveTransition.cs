/*
 * One signal transition as a dispatch interface: Internal_GetValue returns its value as an untyped
 * object, and Update takes no arguments.
 */
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;

namespace EDP
{
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-c000-000000000046")]
    public interface IWaveTransition
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(501815)]
        object Internal_GetValue();

        [DispId(501816)]
        void Update();
    }
}
