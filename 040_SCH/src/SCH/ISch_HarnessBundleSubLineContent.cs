/*
 * Describes one sub-line of bundle content. It has a name plus three indexed collections (bundles,
 * sub-line data and sub-wire data), each with its own count method. Items come back as IUnknown,
 * so the caller must cast each one.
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
	public interface ISch_HarnessBundleSubLineContent
	{
		[DispId(0x80E27)]
		string GetName();

		[DispId(0x80E28)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object Internal_GetBundle(int argIndex);

		/// <summary>
		/// Bound the index passed to Internal_GetBundle by this count. The data and wire
		/// collections below have their own counts.
		/// </summary>
		[DispId(0x80E20)]
		int GetBundlesCount();

		[DispId(0x80E1F)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object Internal_GetSubLineData(int argIndex);

		[DispId(0x80E23)]
		int GetSubLinesDataCount();

		[DispId(0x80E29)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object Internal_GetSubWireData(int argIndex);

		[DispId(0x80E22)]
		int GetSubWiresDataCount();
	}
}
