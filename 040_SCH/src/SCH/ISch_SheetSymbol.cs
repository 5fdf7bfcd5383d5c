/*
 * Extends ISch_RectangularGroup with a sheet symbol's outline and hidden-field visibility, and
 * with its library source: design item ID, source library name, vault, item and revision GUIDs,
 * and a symbol type. Each stored value has a setter and a getter under separate DispIds. The
 * file-name and sheet-name objects, the library identifier and its kind can only be read here. The
 * symbol type can be written through either SetState_SymbolType or ChangeSymbolType, and both take
 * a raw 32-bit integer.
 */
using System;
using DXP;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH
{
// Warning! COM Interop Wrapper for Delphi Interfaces. DO NOT MODIFY!
// Interface ISch_SheetSymbol 

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ISch_SheetSymbol : ISch_RectangularGroup
{

    /// <summary>
    /// Declares its own LineWidth and IsSolid because this interface derives from
    /// ISch_RectangularGroup, not ISch_Rectangle. These DispIds (502236, 502237) differ from
    /// ISch_Rectangle's (502196, 502197), so neither set of members dispatches to the other.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502236)]
    void SetState_LineWidth(
            [MarshalAs(UnmanagedType.I4)] [In] int argValue);

    [DispId(502237)]
    void SetState_IsSolid(
        [MarshalAs(UnmanagedType.VariantBool)] [In] bool argValue);

    [DispId(502238)]
    void SetState_ShowHiddenFields(
        [MarshalAs(UnmanagedType.VariantBool)] [In] bool argValue);

    [DispId(502239)]
    void SetState_DesignItemId(
        [MarshalAs(UnmanagedType.BStr)] [In] String argValue);

    [DispId(502240)]
    void SetState_SourceLibraryName(
        [MarshalAs(UnmanagedType.BStr)] [In] String argValue);

    /// <summary>
    /// GUIDs travel as BSTR strings, and no format check happens on this side.
    /// </summary>
    [DispId(502241)]
    void SetState_VaultGUID(
        [MarshalAs(UnmanagedType.BStr)] [In] String argValue);

    [DispId(502242)]
    void SetState_ItemGUID(
        [MarshalAs(UnmanagedType.BStr)] [In] String argValue);

    [DispId(502243)]
    void SetState_RevisionGUID(
        [MarshalAs(UnmanagedType.BStr)] [In] String argValue);

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502245)]
    [return: MarshalAs(UnmanagedType.I4)]
    int Internal_GetState_LineWidth();

    [DispId(502246)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool GetState_IsSolid();

    [DispId(502247)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool GetState_ShowHiddenFields();

    /// <summary>
    /// The file-name and sheet-name objects come back untyped and must be cast before use.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502248)]
    object Internal_GetState_SchSheetFileName();

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502249)]
    object Internal_GetState_SchSheetName();

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502250)]
    void SetState_SymbolType(
        [MarshalAs(UnmanagedType.I4)] [In] int argValue);

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502251)]
    [return: MarshalAs(UnmanagedType.I4)]
    int Internal_GetState_SymbolType();

    [DispId(502252)]
    [return: MarshalAs(UnmanagedType.BStr)]
    String GetState_DesignItemId();

    [DispId(502253)]
    [return: MarshalAs(UnmanagedType.BStr)]
    String GetState_SourceLibraryName();

    /// <summary>
    /// The kind and the identifier string are read separately. ISch_ServerInterface's
    /// Internal_LoadComponent and Internal_LoadDesignItemDeviceSheet take the same kind and
    /// identifier pair plus a design item ID.
    /// </summary>
    [DispId(502254)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.I4)]
    int Internal_GetState_LibIdentifierKind();

    [DispId(502255)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetState_LibraryIdentifier();

    [DispId(502256)]
    [return: MarshalAs(UnmanagedType.BStr)]
    String GetState_VaultGUID();

    [DispId(502257)]
    [return: MarshalAs(UnmanagedType.BStr)]
    String GetState_ItemGUID();

    [DispId(502258)]
    [return: MarshalAs(UnmanagedType.BStr)]
    String GetState_RevisionGUID();

    [DispId(502259)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void ChangeSymbolType(
        [MarshalAs(UnmanagedType.I4)] [In] int argType);
}
}
