/*
 * Late-bound COM contract for a sheet symbol, called by DispId. Hidden indexed accessors return
 * untyped objects alongside public count methods, and the string methods read designators, the
 * file name, and library or vault identifiers.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISheetSymbol : IDMObject
	{
		/// <summary>
		/// Indexed by argIndex alongside DM_SheetEntryCount; the result is typed object, so callers
		/// must cast it before use.
		/// </summary>
		[DispId(500482)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_SheetEntries(int argIndex);

		[DispId(500483)]
		int DM_SheetEntryCount();

		[DispId(500484)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_ChildSheet(int argIndex);

		[DispId(500485)]
		int DM_ChildSheetCount();

		[DispId(500486)]
		string DM_SheetSymbolFileName();

		[DispId(500487)]
		string DM_LogicalDesignator();

		[DispId(500488)]
		string DM_CalculatedDesignator();

		[DispId(500489)]
		string DM_PhysicalDesignator();

		[DispId(500490)]
		string DM_UniqueId();

		[DispId(500491)]
		string DM_DesignItemID();

		[DispId(500492)]
		string DM_SourceLibraryName();

		[DispId(500493)]
		string DM_VaultGUID();

		[DispId(500494)]
		string DM_ItemGUID();

		[DispId(500495)]
		string DM_RevisionGUID();
	}
}
