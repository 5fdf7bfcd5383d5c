/*
 * Declares the COM contract for a rectangle shape that adds a corner point, a line width and solid
 * and transparent flags to ISch_GraphicalObject. Each setter has a matching getter under its own
 * DispId. Calls are dispatched by these DispIds and not by method names, so a DispId must not
 * change while a name may. Corner and line width are hidden from IntelliSense, and their getters
 * carry an Internal_ prefix.
 */
using DXP;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH
{
// Warning! COM Interop Wrapper for Delphi Interfaces. DO NOT MODIFY!
// Interface ISch_Rectangle 

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ISch_Rectangle : ISch_GraphicalObject
{

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502195)]
    void SetState_Corner(
        [MarshalAs(UnmanagedType.Interface)] [In] DXP.IPoint argLocation);

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502196)]
    void SetState_LineWidth(
        [In] int argSize);

    /// <summary>
    /// VariantBool marshals true as -1 and false as 0 across the COM boundary.
    /// </summary>
    [DispId(502197)]
    void SetState_IsSolid(
        [MarshalAs(UnmanagedType.VariantBool)] [In] bool argB);

    [DispId(502198)]
    void SetState_Transparent(
        [MarshalAs(UnmanagedType.VariantBool)] [In] bool argB);

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502199)]
    [return: MarshalAs(UnmanagedType.Interface)]
    DXP.IPoint Internal_GetState_Corner();

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502200)]
    int Internal_GetState_LineWidth();

    [DispId(502201)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool GetState_IsSolid();

    [DispId(502202)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool GetState_Transparent();
}
}
