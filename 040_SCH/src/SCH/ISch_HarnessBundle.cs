/*
 * Extends the wire interface with harness-bundle state. It holds a 64-bit length with a manual-set
 * flag and a separate drawn length, plus a break-symbol flag. It also answers connection queries
 * for each end vertex, handles highlighting with a matching RemoveHighlight, and gives access to
 * the designator, comment and length objects as IUnknown.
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
	public interface ISch_HarnessBundle : ISch_Wire
	{
		/// <summary>
		/// The parameter name marks the highlight colour as BGR packed into an int. RemoveHighlight
		/// at the end of the interface is the separate call that clears it.
		/// </summary>
		[DispId(0x81FE1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void HighlightBundle(int argHighlightColorBGR);

		/// <summary>
		/// Lengths are C# long (64-bit), unlike the int coordinates elsewhere. SetState_Length and
		/// SetState_IsLengthSetManually are separate calls, and GetState_DrawnLength is a separate
		/// read with no setter here.
		/// </summary>
		[DispId(0x809B6)]
		void SetState_Length(long argLength);

		[DispId(0x809B7)]
		long GetState_Length();

		[DispId(0x81F15)]
		long GetState_DrawnLength();

		[DispId(0x80DB3)]
		void SetState_IsLengthSetManually(bool argIsLengthSetManually);

		[DispId(0x80DB2)]
		bool GetState_IsLengthSetManually();

		[DispId(0x81F13)]
		void SetState_ShowBreakSymbol(bool argShowBreakSymbol);

		[DispId(0x81F14)]
		bool GetState_ShowBreakSymbol();

		/// <summary>
		/// Each end vertex has a string query for the unique id of its connected point and a bool
		/// query for whether it is connected at all.
		/// </summary>
		[DispId(0x80D58)]
		string GetState_EndVertex1ConnectedConnectionPointUniqueId();

		[DispId(0x80D3C)]
		bool GetState_IsEndVertex1ConnectedToAnyConnectionPoint();

		[DispId(0x80D24)]
		string GetState_EndVertex2ConnectedConnectionPointUniqueId();

		[DispId(0x80D6C)]
		bool GetState_IsEndVertex2ConnectedToAnyConnectionPoint();

		[DispId(0x80D20)]
		bool GetState_IsHighlighted();

		[DispId(0x80E55)]
		void SetState_DesignatorLocked(bool argValue);

		/// <summary>
		/// The designator, comment and length objects come back as bare IUnknown, so the caller
		/// must cast each one.
		/// </summary>
		[DispId(0x80E53)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object Internal_GetState_SchDesignator();

		[DispId(0x80E54)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object Internal_GetState_SchComment();

		[DispId(0x80E56)]
		bool GetState_DesignatorLocked();

		[DispId(0x8140F)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object Internal_GetState_SchLength();

		[DispId(0x81FE2)]
		void RemoveHighlight();
	}

}
