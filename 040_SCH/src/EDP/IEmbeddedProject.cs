/*
 * Adds embedded-project operations to a project: compile with or without a parameter string, set
 * and read the device name, and read the device memory, toolchain and stack path. It also
 * invalidates the toolchain, aborts, and returns the toolchain manager as an untyped object.
 */
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEmbeddedProject : IProject, IDMObject
{
	[DispId(501462)]
	bool DM_CompileASP(bool argRebuild);

	[DispId(501463)]
	bool DM_CompileAspWithParameters(string argParameters, bool argRebuild);

	[DispId(501464)]
	string DM_GetToolchain();

	[DispId(501465)]
	void DM_SetDeviceName(string argDeviceName);

	[DispId(501466)]
	string DM_GetDeviceName();

	[DispId(501467)]
	string DM_GetDeviceMemory();

	[DispId(501468)]
	void DM_InvalidateToolchain();

	[DispId(501469)]
	string DM_GetEmbeddedStackPath();

	[DispId(501470)]
	void DM_Abort();

	[DispId(501471)]
	object DM_GetToolchainManager();
}
