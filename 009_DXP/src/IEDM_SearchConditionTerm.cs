/*
 * Declares a late-bound COM search term made of a field string and a value string, each with a
 * getter and a setter.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IEDM_SearchConditionTerm : IEDM_Object
	{
		[DispId(2558)]
		string GetField();

		[DispId(2559)]
		void SetField(string argValue);

		[DispId(2560)]
		string GetValue();

		[DispId(2561)]
		void SetValue(string argValue);
	}
}
