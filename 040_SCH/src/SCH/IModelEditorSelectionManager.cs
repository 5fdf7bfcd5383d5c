/*
 * Declares a dispatch interface that registers listeners per model ID, forwards pin-selection
 * changes tagged with a model ID, and clears or resets its state.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IModelEditorSelectionManager
{
	/// <summary>
	/// Sends the new selection as one BSTR together with the model ID it belongs to.
	/// </summary>
	[DispId(523484)]
	void NotifyPinSelectionChanged([In][MarshalAs(UnmanagedType.BStr)] string argNewSelectedPins, [In][MarshalAs(UnmanagedType.BStr)] string argModelID);

	/// <summary>
	/// A listener is registered together with a model ID, but is unregistered by the listener
	/// object alone.
	/// </summary>
	[DispId(523485)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void RegisterSelectionListener([In][MarshalAs(UnmanagedType.Interface)] object argListener, [In][MarshalAs(UnmanagedType.BStr)] string argModelID);

	[DispId(523486)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void UnregisterSelectionListener([In][MarshalAs(UnmanagedType.Interface)] object argListener);

	[DispId(523491)]
	void Reset();

	[DispId(523492)]
	void ClearPinSelection();
}
