/*
 * Gives read access to a bundle's content: the bundle object and an indexed list of sub-line
 * content objects. Both come back as IUnknown, and GetSubLinesContentCount bounds the index.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH
{
	// Dispatch Interface
	[
		ComImport,
		Guid("00020400-0000-0000-C000-000000000046"),
		InterfaceType(ComInterfaceType.InterfaceIsIDispatch)
	]
	public interface ISch_HarnessBundleContent
	{
		[DispId(0x80E26)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object Internal_GetBundle();

		[DispId(0x80E25)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object Internal_GetSubLineContent(int argIndex);

		[DispId(0x80E21)]
		int GetSubLinesContentCount();
	}

}
