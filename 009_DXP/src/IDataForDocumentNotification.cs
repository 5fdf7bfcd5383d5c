/*
 * Notification payload for a document: a hidden getter returns the server document as an untyped
 * object, and the file name comes back as a string.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
	public interface IDataForDocumentNotification
    {
		[DispId(735)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetServerDocument();
		[DispId(736)]
		string GetFileName();
    }
}
