/*
 * Wraps a hardware part document: it returns the part object untyped, releases it to a vault with
 * a parameter string, passes error text back by reference, and refreshes its view.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IEDesignData_HWPartDocument
    {
        [DispId(1967)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetHWPartInterface();

        [DispId(1968)]
        bool ReleaseToVault(string argParameters, ref string argErrorMsg);

        [DispId(1969)]
        void UpdateView();
    }
}
