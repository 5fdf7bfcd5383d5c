using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
	/// <summary>
	/// An object interface for loading or saving a PCB Library (.pcblib).
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_LibraryLoaderSaver
	{
		/// <summary>
		/// Load the PCB library from a file.
		/// </summary>
		[DispId(506156)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool LoadFromFile(object argPCBLibrary, string argFilename);
		/// <summary>
		/// Save the PCB library to a file.
		/// </summary>
		[DispId(506157)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool SaveToFile(object argPCBLibrary, string argFilename);
	}
}
