/*
 * Adds read, update, create and delete permission flags to a record. Each flag has its own getter,
 * setter and DispId and is marshalled as VARIANT_BOOL. The four flags are set independently;
 * nothing in this interface makes one imply another.
 */
using global::System.Runtime.InteropServices;

namespace DXP;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDM_ShareableRecord : IEDM_Record, IEDM_Object
{
    [DispId(1282)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool GetCanRead();

    [DispId(1283)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool GetCanUpdate();

    [DispId(1284)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool GetCanCreate();

    [DispId(1285)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool GetCanDelete();

    [DispId(1286)]
    void SetCanRead([In][MarshalAs(UnmanagedType.VariantBool)] bool argValue);

    [DispId(1287)]
    void SetCanUpdate([In][MarshalAs(UnmanagedType.VariantBool)] bool argValue);

    [DispId(1288)]
    void SetCanCreate([In][MarshalAs(UnmanagedType.VariantBool)] bool argValue);

    [DispId(1289)]
    void SetCanDelete([In][MarshalAs(UnmanagedType.VariantBool)] bool argValue);
}
