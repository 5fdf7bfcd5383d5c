/*
 * Declares a dispatch interface with one hidden call. It takes a model and a component as IUnknown
 * pointers and returns a VARIANT_BOOL.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IModelEditor4
{
	[DispId(523859)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool InitModel([In][MarshalAs(UnmanagedType.IUnknown)] object argSchModel, [In][MarshalAs(UnmanagedType.IUnknown)] object argSchComp);
}
