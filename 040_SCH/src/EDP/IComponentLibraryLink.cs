/*
 * Dispatch interface for a component's link to its library source: a library identifier and its
 * kind, symbol reference, design item ID, optional library and database table names, vault, item
 * and revision GUID strings, and footprint data. Of its fifteen getters, thirteen have a matching
 * DM_Set setter in the DispId range 510316 to 510328. Each setter takes the same type its getter
 * returns.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IComponentLibraryLink
{
    [DispId(510090)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_DM_LibIdentifierKind();

    [DispId(510091)]
    string DM_LibraryIdentifier();

    [DispId(510092)]
    string DM_SymbolReference();

    [DispId(510093)]
    string DM_DesignItemID();

    /// <summary>
    /// The boolean flags DM_UseLibraryName and DM_UseDBTableName sit beside the name getters
    /// DM_SourceLibraryName and DM_DatabaseTableName. Each flag and each name has its own setter,
    /// so they change independently.
    /// </summary>
    [DispId(510094)]
    bool DM_UseLibraryName();

    [DispId(510095)]
    string DM_SourceLibraryName();

    [DispId(510096)]
    bool DM_UseDBTableName();

    [DispId(510097)]
    string DM_DatabaseTableName();

    [DispId(510098)]
    string DM_VaultGUID();

    [DispId(510099)]
    string DM_ItemGUID();

    [DispId(510100)]
    string DM_RevisionGUID();

    /// <summary>
    /// DM_IsValid and DM_IsLinkedToVault have no setter here, so they can only be read through this
    /// interface.
    /// </summary>
    [DispId(510101)]
    bool DM_IsValid();

    [DispId(510102)]
    bool DM_IsLinkedToVault();

    [DispId(510270)]
    string DM_Footprint();

    [DispId(510271)]
    bool DM_IsSameFootprint();

    /// <summary>
    /// Takes the kind as a raw int, the same type Internal_DM_LibIdentifierKind returns; both
    /// members are hidden from editor completion.
    /// </summary>
    [DispId(510316)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void DM_SetLibIdentifierKind(int argValue);

    [DispId(510317)]
    void DM_SetLibraryIdentifier(string argValue);

    [DispId(510318)]
    void DM_SetSymbolReference(string argValue);

    [DispId(510319)]
    void DM_SetDesignItemID(string argValue);

    [DispId(510320)]
    void DM_SetUseLibraryName(bool argValue);

    [DispId(510321)]
    void DM_SetSourceLibraryName(string argValue);

    [DispId(510322)]
    void DM_SetUseDBTableName(bool argValue);

    [DispId(510323)]
    void DM_SetDatabaseTableName(string argValue);

    [DispId(510324)]
    void DM_SetVaultGUID(string argValue);

    [DispId(510325)]
    void DM_SetItemGUID(string argValue);

    [DispId(510326)]
    void DM_SetRevisionGUID(string argValue);

    [DispId(510327)]
    void DM_SetFootprint(string argValue);

    [DispId(510328)]
    void DM_SetIsSameFootprint(bool argValue);
}
