/*
 * Adds data source, source view id, view mode and variant settings to a Draftsman document item
 * through late-bound Get/Set calls.
 */
namespace EDP;

using System.ComponentModel;
using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_BillOfMaterialsTable : IDraftsman_DocumentItem
{
    [DispId(527139)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_DataSource();

    [DispId(527128)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_DataSource(int argValue);

    /// <summary>
    /// The source view id is the only value here with a getter and no setter. It is also a visible
    /// int, unlike the hidden int data source and view mode.
    /// </summary>
    [DispId(527182)]
    int GetState_SourceViewId();

    [DispId(527211)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_ViewMode();

    [DispId(527221)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_ViewMode(int argValue);

    [DispId(527176)]
    string GetState_Variant();

    [DispId(527173)]
    void SetState_Variant(string argValue);
}
