/*
 * Declares a dispatch interface with two hidden calls. Each takes an external form marshalled as a
 * VARIANT: one with a parameter string to configure it, the other with an IUnknown primitive to
 * draw.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[Guid("00020400-0000-0000-C000-000000000046")]
[ComImport]
[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IModelEditor2
{
	/// <summary>
	/// The parameters arrive as one BSTR, and this signature does not define their format.
	/// </summary>
	[DispId(503254)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void Config([In][MarshalAs(UnmanagedType.Struct)] object argExternalForm, [In][MarshalAs(UnmanagedType.BStr)] string argParameters);

	[DispId(513832)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void DrawModel_FromPCBPrimitive([In][MarshalAs(UnmanagedType.Struct)] object argExternalForm, [In][MarshalAs(UnmanagedType.IUnknown)] object argPCBPrimitive);
}
