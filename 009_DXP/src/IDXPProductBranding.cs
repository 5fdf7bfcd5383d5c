/*
 * Supplies branding for the vault: a caption string, an image string and a flag saying whether
 * switching is allowed, each fetched by DispId.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
	public interface IDXPProductBranding
    {
		[DispId(829)]
		string VaultCaption();
		[DispId(830)]
		string VaultImage();
		[DispId(831)]
		bool VaultAllowSwitch();
    }
}
