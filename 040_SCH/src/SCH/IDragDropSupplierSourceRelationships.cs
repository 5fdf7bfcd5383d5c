/*
 * Extends the DXP drag-drop object with a count of supplier source relationships and a hidden
 * indexed getter that returns each one as an untyped object for callers to cast.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IDragDropSupplierSourceRelationships : DXP.IDragDropObject
{
    [DispId(504241)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetSupplierSourceRelationship(int argI);

    [DispId(504242)]
    int SupplierSourceRelationshipCount();
}
