/*
 * A dispatch interface for querying a UI theme: id, layout and attribute dictionary strings, plus
 * colours, sizes, support flags and attributes looked up by element and state names.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IUITheme
	{

		#region COM Interface Wrapper Methods

		[DispId(4512)]
		string GetHRID();

		/// <summary>
		/// These lookups report success as a bool and put the value in an out parameter, with
		/// colours returned as ints.
		/// </summary>
		[DispId(4515)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool GetThemeColor(string argColorName, out int argColor);

		[DispId(4516)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool GetElementColor(string argElement, string argState, out int argColor);

		[DispId(4517)]
		bool GetElementSize(string argElement, string argState, out int argSize);

		/// <summary>
		/// Takes a default flag instead of an out parameter.
		/// </summary>
		[DispId(4518)]
		bool GetElementSupported(string argElement, string argState, bool argDefault);

		[DispId(4519)]
		bool GetElementAttribute(string argElement, string argState, string argAttrName, out string argAttrValue);

		[DispId(5026)]
		string GetAttributeDictionary();

		[DispId(5027)]
		string GetLayoutId();

		#endregion

	}
}
