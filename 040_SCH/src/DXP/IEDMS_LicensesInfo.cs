/*
 * Exposes license details as getters over late-bound COM dispatch. Calls are resolved by DispId
 * (1734–1740), so each number must match the server's dispatch table exactly; the method names
 * play no part in binding.
 */
using System.Runtime.InteropServices;

namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_LicensesInfo
{
    [DispId(1734)]
    int GetUserCount();

    [DispId(1735)]
    double GetLastExpiryDate();

    [DispId(1736)]
    bool GetHasInfiniteLicenses();

    [DispId(1737)]
    string GetTransactorName();

    [DispId(1738)]
    string GetSerialNumbers();

    [DispId(1739)]
    string GetLicenseGUIDs();

    [DispId(1740)]
    bool GetSuccess();

}
