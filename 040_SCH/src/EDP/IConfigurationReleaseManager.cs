/*
 * Dispatch interface with one hidden member that returns the current configuration as an untyped
 * object, which callers cast before use.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IConfigurationReleaseManager
	{
		[DispId(500276)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_DM_CurrentConfiguration();
	}
}
