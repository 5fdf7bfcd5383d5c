/*
 * Declares a late-bound COM boolean query item that holds one condition and an integer occur
 * value, each with a hidden getter and a setter, plus three hidden members that create a boolean,
 * strict or wildcard condition.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IEDM_SearchConditionBooleanQueryItem : IEDM_Object
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(2564)]
		object Internal_GetCondition();

		/// <summary>
		/// The condition is passed as a plain object, so nothing at compile time ties it to any of
		/// the three condition kinds created below.
		/// </summary>
		[DispId(2565)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetCondition(object argValue);

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(2566)]
		int Internal_GetOccur();

		/// <summary>
		/// Occur travels as a bare int, with no range check in this declaration.
		/// </summary>
		[DispId(2567)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetOccur(int argValue);

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(2568)]
		object Internal_CreateBooleanCondition();

		[DispId(2569)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_CreateStrictCondition();

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(2570)]
		object Internal_CreateWildcardCondition();
	}
}
