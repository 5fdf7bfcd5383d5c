/*
 * Drag-and-drop info for a document data item, giving its data address and its item name, both as
 * strings.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
	public interface IDocDataItemDragDropInfo
    {
		[DispId(31)]
		string GetDataAddress();
		[DispId(32)]
		string GetItemName();
	}
}
