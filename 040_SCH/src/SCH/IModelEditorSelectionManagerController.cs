/*
 * Declares a dispatch interface that installs a manager object, passed as a COM interface, and
 * resets it with a call that takes no arguments.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IModelEditorSelectionManagerController
{
	/// <summary>
	/// The manager is marshalled as a COM interface pointer rather than as a VARIANT.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(523487)]
	void SetManager([In][MarshalAs(UnmanagedType.Interface)] object argManager);

	[DispId(523488)]
	void ResetManager();
}
