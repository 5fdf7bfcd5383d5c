/*
 * Declares the shared COM surface of a schematic graphical object. Paired getters and setters
 * cover location, colour, area colour, selection, draw, disabled and dimmed flags, owner part id
 * and display mode, live highlight and error fields. Operations rotate, move, mirror, invalidate,
 * report bounding rectangles, manage error strings and return a hash. It extends
 * ISch_BasicContainer, and all calls are routed through IDispatch by DispId. Members that pass
 * points, colours or error kinds as raw values are marked EditorBrowsable Never but can still be
 * called.
 */
using DXP;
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
	public interface ISch_GraphicalObject : ISch_BasicContainer
	{
		// Methods & Properties

		[DispId(0x7A8E6)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IPoint Internal_GetState_Location();

		/// <summary>
		/// Colours are read and written as plain ints, and neither getter nor setter converts them.
		/// </summary>
		[DispId(0x7A8E7)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_GetState_Color();

		[DispId(0x7A8E8)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_GetState_AreaColor();

		[DispId(0x7A8E9)]
		bool GetState_Selection();

		[DispId(0x7A8EA)]
		bool GetState_EnableDraw();

		[DispId(0x7A8EB)]
		bool GetState_Disabled();

		[DispId(0x7A8EC)]
		bool GetState_Dimmed();

		[DispId(0x7A8ED)]
		int GetState_OwnerPartId();

		/// <summary>
		/// The display mode is a byte, unlike the int part id read just above.
		/// </summary>
		[DispId(0x7A8EE)]
		byte GetState_OwnerPartDisplayMode();

		[DispId(0x7A8EF)]
		string GetState_LiveHighlightValue();

		[DispId(0x7A8F0)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_GetState_ErrorKind();

		[DispId(0x7A8F1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_GetState_ErrorColor();

		/// <summary>
		/// DisplayError, ErrorString, ErrorKind and ErrorColor each have their own getter and
		/// setter. AddErrorString and ResetErrorFields further down are separate calls.
		/// </summary>
		[DispId(0x7A8F2)]
		bool GetState_DisplayError();

		[DispId(0x7A8F3)]
		string GetState_ErrorString();

		[DispId(0x7A8F4)]
		bool GetState_CompilationMasked();

		[DispId(0x7A8F5)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_Location([In, MarshalAs(UnmanagedType.Interface)] IPoint argLocation);

		[DispId(0x7A8F6)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_Color(int argColor);

		[DispId(0x7A8F7)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_AreaColor(int argColor);

		[DispId(0x7A8F8)]
		void SetState_Selection(bool argB);

		[DispId(0x7A8F9)]
		void SetState_EnableDraw(bool argB);

		[DispId(0x7A8FA)]
		void SetState_Disabled(bool argB);

		[DispId(0x7A8FB)]
		void SetState_Dimmed(bool argB);

		[DispId(0x7A8FC)]
		void SetState_OwnerPartId(int argValue);

		[DispId(0x7A8FD)]
		void SetState_OwnerPartDisplayMode(byte argValue);

		[DispId(0x7A8FE)]
		void SetState_LiveHighlightValue(string argValue);

		[DispId(0x7A8FF)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_ErrorKind(int argValue);

		[DispId(0x7A900)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_ErrorColor(int argValue);

		[DispId(0x7A901)]
		void SetState_DisplayError(bool argValue);

		[DispId(0x7A902)]
		void SetState_ErrorString(string argValue);

		[DispId(0x7A903)]
		void SetState_CompilationMasked(bool argValue);

		/// <summary>
		/// Rotation takes a centre point and an int; the meaning of the int is not stated here.
		/// </summary>
		[DispId(0x7A904)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void RotateBy90([In, MarshalAs(UnmanagedType.Interface)] IPoint argCenter, int arg);

		[DispId(0x7A905)]
		void MoveByXY(int argx, int argy);

		[DispId(0x7A906)]
		void MoveToXY(int argx, int argy);

		[DispId(0x7A907)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void Mirror([In, MarshalAs(UnmanagedType.Interface)] IPoint argxis);

		[DispId(0x7A908)]
		void SetState_xSizeySize();

		[DispId(0x7A909)]
		void GraphicallyInvalidate();

		/// <summary>
		/// The plain and Full bounding rectangles are separate calls with their own DispIds, and
		/// both are hidden.
		/// </summary>
		[DispId(0x7A90A)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		ICoordRect Internal_BoundingRectangle();

		[DispId(0x7A90B)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		ICoordRect Internal_BoundingRectangle_Full();

		/// <summary>
		/// argtEnd is a bool passed straight through with the string.
		/// </summary>
		[DispId(0x7A90C)]
		void AddErrorString(string argErrorString, bool argtEnd);

		[DispId(0x7A90D)]
		void ResetErrorFields();

		[DispId(0x7DACB)]
		string GetHash();
	}
}
