/*
 * Controls a document preview hint, which can be activated for a document path, for a preview with
 * a mouse gap, or for a project's document chooser. Each activation takes an IPoint position, and
 * DeActivate dismisses the hint with an immediate flag. The activated path and position can be
 * read back.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
	public interface IDocumentPreviewHint
    {
		[DispId(325)]
		string Get_ActivatedPath();

		[DispId(326)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IPoint Internal_Get_ActivatedPos();

		[DispId(327)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void ActivateDocumentPath(string argDocumentPath, IPoint argPos);

		[DispId(328)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void ActivateDocumentPreview(string argDocumentPath, IPoint argPos, int argMouseGap);

		[DispId(329)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void ActivateDocumentChooser(string argProjectPath, IPoint argPos);

		[DispId(330)]
		void DeActivate(bool argImmediate);
    }
}
