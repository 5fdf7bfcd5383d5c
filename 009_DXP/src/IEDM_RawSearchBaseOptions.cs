/*
 * Declares the shared condition surface for raw searches: get and set the condition object, and
 * create boolean, strict or wildcard conditions. The names match members of IEDM_RawSearchOptions,
 * but the DispIds differ (2888 to 2892 here, against 2576, 2577 and 2588 to 2590 there), so each
 * interface binds to its own host methods.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_RawSearchBaseOptions : IEDM_Object
	{
		
		[DispId(2888)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetCondition();

		[DispId(2889)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetCondition([In, MarshalAs(UnmanagedType.IDispatch)] object argValue);

		[DispId(2890)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_CreateBooleanCondition();

		[DispId(2891)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_CreateStrictCondition();

		[DispId(2892)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_CreateWildcardCondition();
	}
}
