/*
 * A dispatch interface that creates an options page by name and returns it as an untyped object.
 * It also has flush and reload calls, neither of which takes arguments.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IServerOptions
	{

		#region COM Interface Wrapper Methods

		[DispId(677)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_CreateOptionsPageByName(string argOptionsPageName);

		[DispId(678)]
		void FlushOptions();

		[DispId(679)]
		void ReloadOptions();

		#endregion

	}
}
