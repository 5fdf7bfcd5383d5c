/*
 * Declares a line object's dispatch members: a corner point of the DXP IPoint type, a width and a
 * style, each with a setter and an Internal_ getter. All six members are hidden from IntelliSense,
 * so code completion offers only the base members.
 */
namespace SCH
{
    using DXP;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISch_Line : ISch_GraphicalObject, ISch_BasicContainer
    {
        [DispId(0x7a98a), EditorBrowsable(EditorBrowsableState.Never)]
        IPoint Internal_GetState_Corner();
        [DispId(0x7a98b), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_LineWidth();
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7a98c)]
        int Internal_GetState_LineStyle();
        [DispId(0x7a98d), EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_Corner(IPoint argLocation);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7a98e)]
        void SetState_LineWidth(int argSize);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7a98f)]
        void SetState_LineStyle(int argStyle);
    }
}
