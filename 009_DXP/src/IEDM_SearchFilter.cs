/*
 * Declares a read-only late-bound COM search filter exposing indexed folder GUIDs and paths,
 * indexed parameter names with single and plural values, and a full-text search string.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_SearchFilter
	{
		[DispId(3233)]
		int GetFolderCount();

		[DispId(3234)]
		string GetFolderGUID(int argIndex);

		[DispId(3235)]
		string GetFolderPath(int argIndex);

		[DispId(3236)]
		int GetParameterCount();

		[DispId(3237)]
		string GetParameterName(int argIndex);

		[DispId(3238)]
		string GetParameterValue(int argIndex);

		/// <summary>
		/// The plural values still come back as one string, not as an array.
		/// </summary>
		[DispId(3239)]
		string GetParameterValues(int argIndex);

		[DispId(3240)]
		string GetFullTextSearchString();
	}
}
