/*
 * Exports to a vault and folder, both passed as untyped objects. The error text is a ref
 * parameter, so callers must initialise it before the call.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_PermissionSetWrapper
{
    [DispId(4094)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool ExportToVault(object argVault, object argFolder, ref string argErrorMessage);

}
