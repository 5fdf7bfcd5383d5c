/*
 * Declares a result that maps parameter names to values. AddParameterValue records one value under
 * a name, and Internal_GetValues returns the values for a name as an object the caller must cast.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_RawSearchValuesForParametersResult : IEDM_Result, IEDM_Object
	{
		[DispId(3231)]
		void AddParameterValue([In, MarshalAs(UnmanagedType.BStr)] string argParameterName, [In, MarshalAs(UnmanagedType.BStr)] string argValue);

		[DispId(3232)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetValues([In, MarshalAs(UnmanagedType.BStr)] string argParameterName);
	}
}
