/*
 * Declares the COM contract for an entry on a sheet symbol: its name, style, side, distance from
 * the top, I/O type, text and harness colours, and an override display string. It also exposes the
 * owning sheet symbol and a vertical test. Enumerated values and colours travel as raw 32-bit
 * integers and are hidden from IntelliSense, with Internal_ getters. Name, distance and override
 * string are exposed directly as a setter and getter pair each.
 */
using System;
using DXP;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH
{
// Warning! COM Interop Wrapper for Delphi Interfaces. DO NOT MODIFY!
// Interface ISch_SheetEntry

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ISch_SheetEntry : ISch_GraphicalObject
{

    [DispId(502217)]
    void SetState_Name(
        [MarshalAs(UnmanagedType.BStr)] [In] String argValue);

    /// <summary>
    /// Style, side and I/O type are plain integers here, so an out-of-range value is not caught
    /// before it reaches the server.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502218)]
    void SetState_Style(
        [MarshalAs(UnmanagedType.I4)] [In] int argValue);

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502219)]
    void SetState_Side(
        [MarshalAs(UnmanagedType.I4)] [In] int argValue);

    [DispId(502220)]
    void SetState_DistanceFromTop(
        [MarshalAs(UnmanagedType.I4)] [In] int argValue);

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502221)]
    void SetState_IOType(
        [MarshalAs(UnmanagedType.I4)] [In] int argValue);

    /// <summary>
    /// Colours are 32-bit signed integers, so an encoding with the top bit set comes back negative;
    /// 0xFFFFFFFF arrives as -1.
    /// </summary>
    [DispId(502222)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_TextColor(
        [MarshalAs(UnmanagedType.I4)] [In] int argValue);

    [DispId(502223)]
    void SetState_OverrideDisplayString(
        [MarshalAs(UnmanagedType.BStr)] [In] String argValue);

    [DispId(502224)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetState_Name();

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502225)]
    [return: MarshalAs(UnmanagedType.I4)]
    int Internal_GetState_Style();

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502226)]
    [return: MarshalAs(UnmanagedType.I4)]
    int Internal_GetState_Side();

    [DispId(502227)]
    [return: MarshalAs(UnmanagedType.I4)]
    int GetState_DistanceFromTop();

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502228)]
    [return: MarshalAs(UnmanagedType.I4)]
    int Internal_GetState_IOType();

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502229)]
    [return: MarshalAs(UnmanagedType.I4)]
    int Internal_GetState_TextColor();

    [DispId(502230)]
    [return: MarshalAs(UnmanagedType.BStr)]
    String GetState_OverrideDisplayString();

    /// <summary>
    /// Returns the owning symbol as an untyped object that the caller must cast.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502231)]
    object Internal_GetState_OwnerSchSheetSymbol();

    /// <summary>
    /// Read-only: no matching setter is declared.
    /// </summary>
    [DispId(502232)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool IsVertical();

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502233)]
    void SetState_HarnessColor(
        [MarshalAs(UnmanagedType.I4)] [In] int argValue);

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502234)]
    [return: MarshalAs(UnmanagedType.I4)]
    int Internal_GetState_HarnessColor();

}
}
