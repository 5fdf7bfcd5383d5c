/*
 * Declares one hidden dispatch call that parses a BOM file within a parent vault and revision and
 * returns an untyped object.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDXPBomReader
{
    [DispId(4092)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_ParseBom(string argParentVaultGUID, string argParentRevisionGUID, string argFileName);
}
