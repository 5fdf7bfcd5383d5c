/*
 * Late-bound COM contract whose parameter list is cleared and filled by name and value pairs, with
 * separate generate calls that take no arguments.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISymbolGenerator
	{
		[DispId(501455)]
		void DM_ClearParameters();

		[DispId(501456)]
		void DM_AddParameter(string argName, string argValue);

		[DispId(501457)]
		void DM_GenerateComponent();

		[DispId(501458)]
		void DM_GenerateComponentFromUser();
	}
}
