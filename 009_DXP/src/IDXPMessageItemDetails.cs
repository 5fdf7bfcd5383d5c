/*
 * Exposes one hidden member that returns the root item of a message's details as an untyped
 * object, which the caller has to cast.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
	public interface IDXPMessageItemDetails
    {
		[DispId(2532)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetRootItem();
	}
}
