/*
 * Declares the options for a raw search. They are a condition object with factories for boolean,
 * strict and wildcard conditions, plus flags to exclude ACL entries, include all child objects and
 * include hidden revisions. They also set paging by offset and page size, and a search order
 * string. Every member binds through IDispatch by its DispId. Flags cross as VARIANT_BOOL and
 * paging values as 32-bit integers.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_RawSearchOptions : IEDM_Object
	{
	        [DispId(2576)]
	        [EditorBrowsable(EditorBrowsableState.Never)]
	        object Internal_GetCondition();

	        [DispId(2577)]
	        [EditorBrowsable(EditorBrowsableState.Never)]
	        void SetCondition([In, MarshalAs(UnmanagedType.IDispatch)] object argValue);

	        /// <summary>
	        /// Each boolean option is a pair: a getter that returns bool and a setter whose
	        /// argument is marshalled as a VARIANT_BOOL (true -1, false 0).
	        /// </summary>
	        [DispId(2578)]
	        bool GetExcludeACLEntries();

	        [DispId(2579)]
	        void SetExcludeACLEntries([In, MarshalAs(UnmanagedType.VariantBool)] bool argValue);

	        [DispId(2580)]
	        bool GetIncludeAllChildObjects();

	        [DispId(2581)]
	        void SetIncludeAllChildObjects([In, MarshalAs(UnmanagedType.VariantBool)] bool argValue);

	        /// <summary>
	        /// Offset and page size are independent 32-bit integers; nothing in the interface
	        /// relates one to the other or limits their range.
	        /// </summary>
	        [DispId(2582)]
	        int GetOffset();

	        [DispId(2583)]
	        void SetOffset([In, MarshalAs(UnmanagedType.I4)] int argValue);

	        [DispId(2584)]
	        int GetPageSize();

	        [DispId(2585)]
	        void SetPageSize([In, MarshalAs(UnmanagedType.I4)] int argValue);

	        [DispId(2586)]
	        string GetSearchOrder();

	        /// <summary>
	        /// The order is a single BSTR, and this declaration enforces no syntax on it.
	        /// </summary>
	        [DispId(2587)]
	        void SetSearchOrder([In, MarshalAs(UnmanagedType.BStr)] string argValue);

	        [DispId(2588)]
	        [EditorBrowsable(EditorBrowsableState.Never)]
	        object Internal_CreateBooleanCondition();

	        [DispId(2589)]
	        [EditorBrowsable(EditorBrowsableState.Never)]
	        object Internal_CreateStrictCondition();

	        [DispId(2590)]
	        [EditorBrowsable(EditorBrowsableState.Never)]
	        object Internal_CreateWildcardCondition();

	        /// <summary>
	        /// Uses the same get and set pattern as the other flags, but under DispIds 2869 and
	        /// 2870, outside the 2576 to 2590 range of the rest.
	        /// </summary>
	        [DispId(2869)]
	        bool GetIncludeHiddenRevisions();

	        [DispId(2870)]
	        void SetIncludeHiddenRevisions([In, MarshalAs(UnmanagedType.VariantBool)] bool argValue);

	        /// <summary>
	        /// Called by IEDM_RawSearchOptionsHelper.CreateRangeCondition (040); the host's DispId is not known.
	        /// </summary>
	        [EditorBrowsable(EditorBrowsableState.Never)]
	        object Internal_CreateRangeCondition();
	}
}
