/*
 * Reads and writes a check-frequency value and loads or saves the settings; the getter is hidden
 * while its setter stays visible.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDXPExtensionManagerSettings
{
    [DispId(2550)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_CheckFrequency();

    [DispId(2551)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_CheckFrequency(int argValue);

    [DispId(2552)]
    void Load();

    [DispId(2553)]
    void Save();
}
