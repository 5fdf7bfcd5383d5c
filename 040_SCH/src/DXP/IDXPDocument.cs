/*
 * Describes one workspace document: its file name, full path and kind, whether it is textual,
 * loaded or virtual, and its owning project as an untyped hidden object.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDXPDocument
{
    [DispId(372)]
    string DM_FileName();

    [DispId(373)]
    string DM_DocumentKind();

    [DispId(374)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_Project();

    [DispId(375)]
    string DM_FullPath();

    [DispId(376)]
    bool DM_DocumentIsTextual();

    [DispId(377)]
    bool DM_DocumentIsLoaded();

    [DispId(6170)]
    bool DM_IsVirtualDocument();
}
