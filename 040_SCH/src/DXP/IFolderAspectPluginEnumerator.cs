/*
 * Pairs a Next call that returns a VARIANT_BOOL with Internal_Item, which returns an element as an
 * IUnknown that the caller must cast.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IFolderAspectPluginEnumerator
{
	[DispId(3594)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool Next();

	[DispId(3595)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.IUnknown)]
	object Internal_Item();
}
