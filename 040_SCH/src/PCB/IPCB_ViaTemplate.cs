/*
 * Declares the dispatch contract for a via template, extending IPCB_PadViaTemplate with hole size,
 * top and bottom tenting, solder-mask settings, a mode and a list of stack data entries. Each
 * scalar setting is a GetState_/SetState_ pair of bool or int, bound by its DispId rather than its
 * position. The stack data list is handled through StackDataCount, indexed get and set,
 * AddStackData, ClearStackData and a default-entry factory.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
	// PCB_ViaTemplate
	[Guid("00020400-0000-0000-C000-000000000046")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_ViaTemplate : IPCB_PadViaTemplate
	{
		[DispId(527363)]
		int GetState_HoleSize();

		[DispId(527374)]
		bool GetState_IsTenting_Bottom();

		[DispId(527305)]
		bool GetState_IsTenting_Top();

		[DispId(527338)]
		bool GetState_ManualSolderMask();

		[DispId(527367)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_GetState_Mode();

		[DispId(527325)]
		int GetState_SolderMaskBottomExpansion();

		/// <summary>
		/// SolderMaskExpansion and SolderMaskBottomExpansion are separate ints that sit next to the
		/// UseSeparateExpansions flag, and the interface itself does not link them.
		/// </summary>
		[DispId(527321)]
		int GetState_SolderMaskExpansion();

		[DispId(527310)]
		bool GetState_SolderMaskHoleEdge();

		[DispId(527362)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetState_StackData(int argIndex);

		[DispId(527383)]
		bool GetState_UseSeparateExpansions();

		[DispId(527312)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetState_ViaStructure();

		[DispId(527335)]
		void SetState_HoleSize(int argValue);

		[DispId(527297)]
		void SetState_IsTenting_Bottom(bool argValue);

		[DispId(527307)]
		void SetState_IsTenting_Top(bool argValue);

		[DispId(527353)]
		void SetState_ManualSolderMask(bool argValue);

		[DispId(527371)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_Mode(int argValue);

		[DispId(527373)]
		void SetState_SolderMaskBottomExpansion(int argValue);

		[DispId(527385)]
		void SetState_SolderMaskExpansion(int argValue);

		[DispId(527332)]
		void SetState_SolderMaskHoleEdge(bool argValue);

		[DispId(527352)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_StackData(int argIndex, object argValue);

		[DispId(527375)]
		void SetState_UseSeparateExpansions(bool argValue);

		[DispId(527308)]
		int StackDataCount();

		/// <summary>
		/// AddStackData takes an entry as untyped object, and Internal_CreateDefaultStackData also
		/// returns object, so entries pass through these calls without a typed contract.
		/// </summary>
		[DispId(527345)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int AddStackData(object argValue);

		[DispId(527315)]
		void ClearStackData();

		[DispId(527337)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_CreateDefaultStackData();
	}
}
