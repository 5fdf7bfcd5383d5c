/*
 * Extends a Draftsman document item with view side, rotation, variant and scale settings, each
 * read and written through separate late-bound calls.
 */
namespace EDP;

using System.ComponentModel;
using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_AssemblyView : IDraftsman_DocumentItem
{
    /// <summary>
    /// View side and rotation travel as raw ints through members hidden from IntelliSense. Only the
    /// getters carry the Internal_ prefix, yet all four of these members are hidden.
    /// </summary>
    [DispId(527235)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_ViewSide();

    [DispId(527219)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_ViewSide(int argSide);

    [DispId(527186)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_Rotation();

    [DispId(527175)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_Rotation(int argValue);

    [DispId(527205)]
    string GetState_Variant();

    [DispId(527136)]
    void SetState_Variant(string argValue);

    [DispId(527223)]
    double GetState_Scale();

    [DispId(527224)]
    void SetState_Scale(double argValue);
}
