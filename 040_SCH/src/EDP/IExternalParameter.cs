/*
 * Represents a parameter by section and name strings, with a string value that can be read and
 * replaced.
 */
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IExternalParameter
{
	[DispId(501541)]
	string DM_GetSection();

	[DispId(501542)]
	string DM_GetName();

	[DispId(501543)]
	string DM_GetValue();

	[DispId(501544)]
	void DM_SetValue(string argValue);
}
