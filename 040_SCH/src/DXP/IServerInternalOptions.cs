/*
 * A dispatch interface with one hidden member that returns the options manager as an untyped COM
 * object, which callers cast before use.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IServerInternalOptions
	{

		#region COM Interface Wrapper Methods

		[DispId(4292)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetOptionsManager();

		#endregion

	}
}
