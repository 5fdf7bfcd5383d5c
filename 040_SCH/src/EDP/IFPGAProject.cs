/*
 * Adds two lookups: a target board name by configuration name, and a configuration string by file
 * name.
 */
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IFPGAProject : IAbstractVHDLProject, IProject, IDMObject
{
	[DispId(501453)]
	string DM_GetTargetBoardName(string argConfigurationName);

	[DispId(501454)]
	string DM_GetLiteConfiguration(string argFileName);
}
