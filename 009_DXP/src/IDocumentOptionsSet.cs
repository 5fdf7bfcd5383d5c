/*
 * Describes one document options set: its set name, host server and sort name, and whether it
 * applies to all documents, all projects or a given document kind.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
	public interface IDocumentOptionsSet
    {
		[DispId(251)]
		string GetSetName();
		[DispId(252)]
		string GetHostServer();
		[DispId(253)]
		string GetSortName();
		[DispId(254)]
		bool IsAllDocuments();
		[DispId(255)]
		bool IsAllProjects();
		[DispId(256)]
		bool IsForDocumentKind(string argKind);
	}
}
