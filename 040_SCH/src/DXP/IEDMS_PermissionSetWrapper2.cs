/*
 * Gets and sets a single int value through DispIds 5152 and 5153.
 */
using System.Runtime.InteropServices;

namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_PermissionSetWrapper2
{
    [DispId(5152)]
    int GetSharingControl();

    [DispId(5153)]
    void SetSharingControl(int argValue);

}
