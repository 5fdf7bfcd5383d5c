/*
 * Drives a splash screen: it is shown with a startup flag and hidden, message text is added to it,
 * and a named string parameter can be set. None of the four calls returns a value.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DXP
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IDXPSplash
    {
        [DispId(476)]
        void ShowSplash(bool argIsStartup);
        [DispId(477)]
        void HideSplash();
        [DispId(478)]
        void AddMessage(string argMsg);
        [DispId(479)]
        void SetParam(string argParamName, string argParamValue);
    }
}
