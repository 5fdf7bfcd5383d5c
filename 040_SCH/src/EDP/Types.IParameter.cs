/*
 * Declares the dispatch contract for a design-model parameter, extending IDMObject. It offers
 * string getters for the name, configuration name, value, raw text, identifier, description, and
 * pending new name and value, plus a visibility flag. DM_SetValue is its only member that takes an
 * argument. Kind and original owner come back as a raw int and an untyped object.
 */
namespace EDP;

[global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
public interface IParameter : EDP.IDMObject
{
    [global::System.Runtime.InteropServices.DispIdAttribute(500319)]
    string DM_Name();

    [global::System.Runtime.InteropServices.DispIdAttribute(500320)]
    string DM_ConfigurationName();

    /// <summary>
    /// Internal_DM_Kind returns a plain int rather than an enum type and is hidden from code
    /// completion, so callers compare it against numeric values.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(500321)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_DM_Kind();

    /// <summary>
    /// DM_Value, DM_RawText and DM_NewValue are three separate getters, each with its own DispId.
    /// DM_SetValue is declared void, so it reports no result.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(500322)]
    string DM_Value();

    [global::System.Runtime.InteropServices.DispIdAttribute(500323)]
    string DM_RawText();

    /// <summary>
    /// DM_UniqueId here uses DispId 500324, while IPart declares a member of the same name at
    /// 500174, so calls through the two interfaces reach different dispatch members.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(500324)]
    string DM_UniqueId();

    [global::System.Runtime.InteropServices.DispIdAttribute(500325)]
    string DM_Description();

    [global::System.Runtime.InteropServices.DispIdAttribute(500326)]
    string DM_NewName();

    [global::System.Runtime.InteropServices.DispIdAttribute(500327)]
    string DM_NewValue();

    [global::System.Runtime.InteropServices.DispIdAttribute(500328)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_DM_OriginalOwner();

    [global::System.Runtime.InteropServices.DispIdAttribute(500329)]
    bool DM_Visible();

    [global::System.Runtime.InteropServices.DispIdAttribute(500330)]
    void DM_SetValue(string argValue);
}
