/*
 * Request payload for a document: it exposes the server document as an untyped object, plus an
 * integer request result that can be both read and set.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
	public interface IDataForDocumentRequest
    {
		[DispId(742)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetServerDocument();
		[DispId(743)]
		int GetRequestResult();
		[DispId(744)]
		void SetRequestResult(int argResult);
    }
}
