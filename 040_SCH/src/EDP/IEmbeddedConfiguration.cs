/*
 * Extends the vault configuration chain with device name, device memory and full device name
 * strings, an untyped options storage object hidden from editor completion, and a call that
 * creates a storage constraint file.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEmbeddedConfiguration : IVaultConfiguration, IConfiguration, IBaseConfiguration, IDMObject
{
	[DispId(501536)]
	string DM_DeviceName();

	[DispId(501537)]
	string DM_DeviceMemory();

	[DispId(501538)]
	string DM_DeviceFullName();

	[DispId(501539)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_DM_OptionsStorage();

	[DispId(501540)]
	void DM_CreateStorageConstraintFile();
}
