/*
 * Declares a late-bound COM wildcard search condition shaped like the strict one: its only member
 * of its own returns its term as an untyped object, under a different DispId.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IEDM_SearchConditionWildcardQuery : IEDM_SearchCondition, IEDM_Object
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(2563)]
		object Internal_GetTerm();
	}
}
