/*
 * Declares the dispatch contract for a part's library-related properties, extending IDMObject. It
 * covers how the part is identified in its library, its design item and symbol references, flags
 * for using the library or table name, and a pending physical designator with setters. Several
 * GUID values come back as strings. The library identifier kind is exposed only as a raw int.
 */
namespace EDP;

[global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
public interface IPartProperties : EDP.IDMObject
{
    [global::System.Runtime.InteropServices.DispIdAttribute(501522)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_DM_LibIdentifierKind();

    [global::System.Runtime.InteropServices.DispIdAttribute(501523)]
    string DM_LibraryIdentifier();

    [global::System.Runtime.InteropServices.DispIdAttribute(501524)]
    string DM_DesignItemID();

    [global::System.Runtime.InteropServices.DispIdAttribute(501525)]
    string DM_SymbolReference();

    [global::System.Runtime.InteropServices.DispIdAttribute(501526)]
    bool DM_UseLibraryName();

    [global::System.Runtime.InteropServices.DispIdAttribute(501527)]
    bool DM_UseDBTableName();

    [global::System.Runtime.InteropServices.DispIdAttribute(501528)]
    string DM_NewPhysicalDesignator();

    [global::System.Runtime.InteropServices.DispIdAttribute(501529)]
    bool DM_NewHasDesignatorRecord();

    /// <summary>
    /// DM_NewPhysicalDesignator and DM_NewHasDesignatorRecord each have a matching setter here.
    /// DM_SetNewDesignatorLocked has no getter in this interface, so the value it sets cannot be
    /// read back through it.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(501530)]
    void DM_SetNewPhysicalDesignator(string argValue);

    [global::System.Runtime.InteropServices.DispIdAttribute(501531)]
    void DM_SetNewHasDesignatorRecord(bool argValue);

    [global::System.Runtime.InteropServices.DispIdAttribute(501532)]
    void DM_SetNewDesignatorLocked(bool argValue);

    /// <summary>
    /// The GUID getters return strings rather than System.Guid, so a caller that needs a Guid value
    /// must parse them. The footprint pair uses DispIds 508130 and 508131, apart from the 501522 to
    /// 501535 run.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(501533)]
    string DM_VaultGUID();

    [global::System.Runtime.InteropServices.DispIdAttribute(501534)]
    string DM_ItemGUID();

    [global::System.Runtime.InteropServices.DispIdAttribute(501535)]
    string DM_RevisionGUID();

    [global::System.Runtime.InteropServices.DispIdAttribute(508130)]
    string DM_FootprintItemGUID();

    [global::System.Runtime.InteropServices.DispIdAttribute(508131)]
    string DM_FootprintRevisionGUID();
}
