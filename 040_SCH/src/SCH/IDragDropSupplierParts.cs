/*
 * Extends the DXP drag-drop object with a supplier part count and a hidden indexed getter that
 * returns each part as an untyped object.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IDragDropSupplierParts : DXP.IDragDropObject
{
    [DispId(521126)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetSupplierPart(int argi);

    [DispId(521127)]
    int SupplierPartsCount();
}
