/*
 * Shows a splash screen, flagged for startup or not, or hides it, and passes it text messages and
 * named parameter values.
 */
using System.Runtime.InteropServices;
namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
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
