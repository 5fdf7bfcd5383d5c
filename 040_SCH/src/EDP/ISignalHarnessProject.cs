/*
 * Late-bound COM contract with one hidden DispId member that returns a harness definition list as
 * an untyped object, which the caller must cast.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISignalHarnessProject
	{
		[DispId(501507)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_GetHarnessDefinitionList();
	}
}
