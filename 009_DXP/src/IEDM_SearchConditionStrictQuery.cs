/*
 * Declares a late-bound COM strict search condition whose only member of its own returns its term
 * as an untyped object.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IEDM_SearchConditionStrictQuery : IEDM_SearchCondition, IEDM_Object
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(2562)]
		object Internal_GetTerm();
	}
}
