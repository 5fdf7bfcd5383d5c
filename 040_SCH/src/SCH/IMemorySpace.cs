/*
 * Declares a dispatch interface describing one memory space. It gives its index, names, width,
 * unit size and length, and brackets a download with an init call and a finish call.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[Guid("00020400-0000-0000-C000-000000000046")]
[ComImport]
[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IMemorySpace
{
	[DispId(503823)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetNexusDevice();

	[DispId(503824)]
	int GetIndex();

	[DispId(503825)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetName();

	[DispId(503826)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetShortName();

	[DispId(503827)]
	int GetWidth();

	[DispId(503828)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_GetKind();

	/// <summary>
	/// The width and the unit size are separate ints, and the interface does not derive one from
	/// the other.
	/// </summary>
	[DispId(503829)]
	int GetBytesPerUnit();

	/// <summary>
	/// Both calls return VARIANT_BOOL, so the caller learns about failure from the result rather
	/// than from an exception.
	/// </summary>
	[DispId(503830)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool InitDownload();

	[DispId(503831)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool FinishDownload();

	/// <summary>
	/// The length is a 64-bit long, while the width and the unit size are 32-bit ints.
	/// </summary>
	[DispId(508555)]
	long GetLength();
}
