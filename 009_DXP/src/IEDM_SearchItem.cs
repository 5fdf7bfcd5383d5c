/*
 * Declares a late-bound COM search-hit record with a hidden integer object class and a name-value
 * parameter list that can be cleared, appended to, walked by index up to its count, or looked up
 * by name.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IEDM_SearchItem : IEDM_Record, IEDM_Object
	{
		[DispId(1346)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetObjectClass(int argValue);

		[DispId(1347)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_GetObjectClass();

		[DispId(1348)]
		int GetParameterCount();

		[DispId(1349)]
		string GetParameterName(int argIndex);

		[DispId(1350)]
		string GetParameterValue(int argIndex);

		[DispId(1351)]
		string GetParameter(string argName);

		[DispId(1352)]
		void ClearParameters();

		[DispId(1353)]
		void AddParameter(string argName, string argValue);
        
        /// <summary>
        /// ParameterExists lets a caller test for a name before reading it with ParameterByName or
        /// GetParameter; these two use DispIds from a separate range, which must stay as declared.
        /// </summary>
        [DispId(3229)]
        bool ParameterExists(string argName);

        [DispId(3230)]
        string ParameterByName(string argName);
	}
}
