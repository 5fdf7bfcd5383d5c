/*
 * Reports a database library document's file name, library search path and repository URL, each as
 * a string through dispatch.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
	public interface IDXPSVNDatabaseLibDocument
    {
		[DispId(685)]
		string GetFileName();
		[DispId(686)]
		string GetLibrarySearchPath();
		[DispId(687)]
		string GetRepositoryURL();
    }
}
