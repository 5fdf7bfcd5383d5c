/*
 * Describes one message sub-item by its text, image index and callback process and parameters,
 * plus a count and an index accessor for reaching its child items.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
	public interface IDXPMessageSubItem
    {
		[DispId(2526)]
		string GetText();
		[DispId(2527)]
		int GetImageIndex();
		[DispId(2528)]
		string GetCallBackProcess();
		[DispId(2529)]
		string GetCallBackParameters();
		[DispId(2530)]
		int GetCount();

		/// <summary>
		/// Returns an untyped object, which the caller has to cast to use as a child item.
		/// </summary>
		[DispId(2531)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetItem(int argIndex);
    }
}
