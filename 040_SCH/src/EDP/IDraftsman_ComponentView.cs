/*
 * Extends a Draftsman document item with view side, rotation and component settings through
 * separate late-bound Get/Set calls.
 */
namespace EDP;

using System.ComponentModel;
using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_ComponentView : IDraftsman_DocumentItem
{
    /// <summary>
    /// Side and rotation travel as raw ints through hidden members, while the component is a
    /// visible string. These DispIds differ from those of the same-named members in
    /// IDraftsman_AssemblyView, so the numbers cannot be copied between the two.
    /// </summary>
    [DispId(527127)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_ViewSide();

    [DispId(527249)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_ViewSide(int argSide);

    [DispId(527167)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_Rotation();

    [DispId(527195)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_Rotation(int argValue);

    [DispId(527162)]
    string GetState_Component();

    [DispId(527140)]
    void SetState_Component(string argValue);
}
