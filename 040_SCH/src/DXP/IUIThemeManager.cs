/*
 * A dispatch interface that returns the current theme as an untyped object and caches skins.
 * GetCachedSkin finds a file name by id through an out string, and SaveCachedSkin stores an id
 * with a file name.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IUIThemeManager
	{

		#region COM Interface Wrapper Methods

		[DispId(4520)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_CurrentUITheme();

		[DispId(4983)]
		bool GetCachedSkin(string argId, out string argFileName);

		[DispId(4984)]
		void SaveCachedSkin(string argId, string argFileName);

		#endregion

	}
}
