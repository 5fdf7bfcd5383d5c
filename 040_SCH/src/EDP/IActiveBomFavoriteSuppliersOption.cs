/*
 * Declares a dispatch interface holding favorite suppliers as one string, plus a flag for whether
 * supplier order is used.
 */
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IActiveBomFavoriteSuppliersOption
{
    [DispId(520292)]
    string GetSuppliers();

    [DispId(520293)]
    void SetSuppliers(string argValue);

    [DispId(520294)]
    bool GetUseSupplierOrder();

    [DispId(520295)]
    void SetUseSupplierOrder(bool argValue);
}
