/*
 * Declares a late-bound COM search result: an indexed list of search items that can be counted,
 * read, replaced at an index, appended, deleted or cleared, plus a total-hit count and the CatOnly
 * and NoFacetRecalc flags also named on the search options.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_SearchResult : IEDM_Result, IEDM_Object
	{
		[DispId(1354)]
		int GetSearchItemCount();

		[DispId(1355)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetSearchItem(int argIndex);

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(1356)]
		void SetSearchItem(int argIndex, object argRecord);

		[DispId(1357)]
		void DeleteSearchItem(int argIndex);

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(1358)]
		void AddSearchItem(object argRecord);

		[DispId(1359)]
		void ClearSearchItems();

		/// <summary>
		/// The total hits value is set separately from the item list, so it can differ from
		/// GetSearchItemCount.
		/// </summary>
		[DispId(1360)]
		int GetTotalHits();

		[DispId(1361)]
		void SetTotalHits(int argValue);

		[DispId(1362)]
		bool GetCatOnly();

		[DispId(1363)]
		void SetCatOnly(bool argValue);

		[DispId(1364)]
		bool GetNoFacetRecalc();

		[DispId(1365)]
		void SetNoFacetRecalc(bool argValue);
	}
}
