/*
 * Manages stored document previews: one call invalidates a server document's preview, one saves
 * it, and one finds a preview by document path, returning an untyped object. Every member is
 * hidden from IntelliSense, and SavePreview and Internal_FindPreview also take a force-generation
 * flag.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
	public interface IDocumentPreviewManager
    {
		[DispId(322)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void InvalidatePreview(object argServerDocument);

		[DispId(323)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SavePreview(
			object argServerDocument,
			bool argForceGeneration);

		[DispId(324)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_FindPreview(
			string argDocumentPath,
			bool argForceGeneration);
    }
}
