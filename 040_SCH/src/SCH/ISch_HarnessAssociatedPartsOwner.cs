/*
 * Manages an indexed list of associated parts on a harness object. It can count them, get one by
 * index or the first, set one by index or the first, add, remove by index and remove all. Parts
 * cross as IUnknown, so any COM object can be passed in and each result has to be cast by the
 * caller. The set and add calls return bool, and the removals return nothing.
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
	public interface ISch_HarnessAssociatedPartsOwner
	{
		/// <summary>
		/// Use this count to bound the index passed to Internal_GetAssociatedPart,
		/// SetAssociatedPart and RemoveAssociatedPart.
		/// </summary>
		[DispId(0x80A03)]
		int GetAssociatedPartsCount();

		[DispId(0x80A04)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object Internal_GetAssociatedPart(int argIndex);

		[DispId(0x809FF)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object Internal_GetFirstAssociatedPart();

		[DispId(0x80A06)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool SetAssociatedPart(int argIndex, [In, MarshalAs(UnmanagedType.IUnknown)] object argPart);

		[DispId(0x80A00)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool SetFirstAssociatedPart([In, MarshalAs(UnmanagedType.IUnknown)] object argPart);

		[DispId(0x80A02)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool AddAssociatedPart([In, MarshalAs(UnmanagedType.IUnknown)] object argPart);

		/// <summary>
		/// RemoveAssociatedPart returns nothing, so a caller that needs to confirm the removal can
		/// compare GetAssociatedPartsCount before and after.
		/// </summary>
		[DispId(0x80A05)]
		void RemoveAssociatedPart(int argIndex);

		[DispId(0x80A01)]
		void RemoveAllAssociatedParts();
	}

}
