/*
 * Identifies a model by three GUIDs, for vault, item and revision. Each is returned as a string
 * rather than System.Guid, so callers parse them if they need typed values.
 */
namespace EDP;

[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IModelIdentifier
{
	[global::System.Runtime.InteropServices.DispId(523760)]
	string GetVaultGUID();

	[global::System.Runtime.InteropServices.DispId(523762)]
	string GetItemGUID();

	[global::System.Runtime.InteropServices.DispId(523764)]
	string GetRevisionGUID();
}
