/*
 * Describes a rectangular text primitive with integer X and Y coordinates. Its text is returned as
 * an untyped object, and its text size is carried as an ICoordPoint.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_MultilineText : IPCB_RectangularPrimitive, IPCB_Primitive
{
    [DispId(530494)]
    void CreateTextObject();

    [DispId(530490)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_Text();

    [DispId(530492)]
    int GetState_X();

    [DispId(530493)]
    void SetState_X(int argValue);

    [DispId(530488)]
    int GetState_Y();

    [DispId(530489)]
    void SetState_Y(int argValue);

    /// <summary>
    /// The text size is a coordinate point rather than a single number, so two dimensions travel
    /// together in one get or set.
    /// </summary>
    [DispId(530491)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ICoordPoint Internal_GetState_TextSize();

    [DispId(530487)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_TextSize(ICoordPoint argValue);
}
