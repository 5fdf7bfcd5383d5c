/*
 * Declares a late-bound COM result holding an indexed list of suggestion strings that can be
 * counted, read, replaced at an index, deleted, appended or cleared, on top of the shared result
 * members.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_SuggestionsResult : IEDM_Result, IEDM_Object
	{
		[DispId(1383)]
		int GetSuggestionCount();

		[DispId(1384)]
		string GetSuggestion(int argIndex);

		[DispId(1385)]
		void SetSuggestion(int argIndex, string argValue);

		[DispId(1386)]
		void DeleteSuggestion(int argIndex);

		[DispId(1387)]
		void AddSuggestion(string argValue);

		[DispId(1388)]
		void ClearSuggestions();
	}
}
