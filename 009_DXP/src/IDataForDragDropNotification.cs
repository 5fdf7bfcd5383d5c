/*
 * Carries a drag-and-drop object for a notification, returned untyped by its one hidden getter, so
 * the caller has to cast it.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
	public interface IDataForDragDropNotification
    {
		[DispId(739)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetDragDropObject();
    }
}
