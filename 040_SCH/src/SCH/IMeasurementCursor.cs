/*
 * Extends IPrimitive with get/set pairs for a cursor's integer position, floating-point values,
 * single-character label, selection and visibility. It also holds a wave link that is set as
 * IUnknown and read back as an untyped object.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[ComImport]
[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IMeasurementCursor : IPrimitive
{
	/// <summary>
	/// Position uses ints and value uses doubles. Each has its own setter, and nothing in this
	/// interface ties one to the other.
	/// </summary>
	[DispId(507817)]
	int GetProperty_XPos();

	[DispId(507818)]
	void SetProperty_XPos([In] int argValue);

	[DispId(507819)]
	int GetProperty_YPos();

	[DispId(507820)]
	void SetProperty_YPos([In] int argValue);

	[DispId(507821)]
	double GetProperty_XVal();

	[DispId(507822)]
	void SetProperty_XVal([In] double argValue);

	[DispId(507823)]
	double GetProperty_YVal();

	[DispId(507824)]
	void SetProperty_YVal([In] double argValue);

	/// <summary>
	/// The label is a single char, not a string.
	/// </summary>
	[DispId(507825)]
	char GetProperty_Label();

	[DispId(507826)]
	void SetProperty_Label([In] char argValue);

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(507827)]
	object Internal_GetProperty_WaveInterface();

	/// <summary>
	/// The value is passed as a raw IUnknown pointer, so any COM object is accepted at this
	/// boundary.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(507828)]
	void SetProperty_WaveInterface([In][MarshalAs(UnmanagedType.IUnknown)] object argValue);

	/// <summary>
	/// Both flags are set as VARIANT_BOOL, where true is -1.
	/// </summary>
	[DispId(507829)]
	bool GetProperty_Selected();

	[DispId(507830)]
	void SetProperty_Selected([In][MarshalAs(UnmanagedType.VariantBool)] bool argValue);

	[DispId(507831)]
	bool GetProperty_Visible();

	[DispId(507832)]
	void SetProperty_Visible([In][MarshalAs(UnmanagedType.VariantBool)] bool argValue);

	/// <summary>
	/// Takes a wave object as IUnknown and returns an untyped object.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(507833)]
	object Internal_Replicate([In][MarshalAs(UnmanagedType.IUnknown)] object argWave);
}
