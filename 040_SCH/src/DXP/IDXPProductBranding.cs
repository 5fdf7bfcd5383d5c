/*
 * Reads branding for the vault display: a caption, an image string and whether switching is
 * allowed.
 */
using System.Runtime.InteropServices;
namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDXPProductBranding
{
    [DispId(829)]
    string VaultCaption();

    [DispId(830)]
    string VaultImage();

    [DispId(831)]
    bool VaultAllowSwitch();
}
