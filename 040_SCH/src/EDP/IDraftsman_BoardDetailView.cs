/*
 * Gives a Draftsman board detail view a read-only source view id and a hidden int rotation with a
 * getter and a setter, all through late-bound calls.
 */
namespace EDP;

using System.ComponentModel;
using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_BoardDetailView : IDraftsman_DocumentItem
{
    [DispId(527130)]
    int GetState_SourceViewId();

    [DispId(527152)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_Rotation();

    [DispId(527222)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_Rotation(int argValue);
}
