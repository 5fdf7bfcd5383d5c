/*
 * Declares late-bound COM search options: an object-class set, a filter string, an order string, a
 * page size and page index, and two flags, CatOnly and NoFacetRecalc, each with a setter and a
 * getter. The same two flags also appear on the search result.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_SearchOptions : IEDM_Object
	{
		[DispId(1332)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetObjectClassSet(ITransportSet argValue);

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(1333)]
		ITransportSet Internal_GetObjectClassSet();

		[DispId(1334)]
		void SetSearchFilter(string argValue);

		[DispId(1335)]
		string GetSearchFilter();

		[DispId(1336)]
		void SetSearchOrder(string argValue);

		[DispId(1337)]
		string GetSearchOrder();

		/// <summary>
		/// Page size and page index are plain ints, with no range check in this declaration.
		/// </summary>
		[DispId(1338)]
		void SetPageSize(int argValue);

		[DispId(1339)]
		int GetPageSize();

		[DispId(1340)]
		void SetPageIndex(int argValue);

		[DispId(1341)]
		int GetPageIndex();

		[DispId(1342)]
		void SetCatOnly(bool argValue);

		[DispId(1343)]
		bool GetCatOnly();

		[DispId(1344)]
		void SetNoFacetRecalc(bool argValue);

		[DispId(1345)]
		bool GetNoFacetRecalc();
	}
}
