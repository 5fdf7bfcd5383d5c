/*
 * Describes one project and edits its contents: logical, owned and generated documents are read as
 * a count plus a hidden indexed getter, documents are added or removed by file name, and a
 * name-value parameter list is kept. It also reports paths, the output folder, item, revision and
 * vault GUIDs, and sharing and solution flags.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDXPProject
{
    [DispId(354)]
    int DM_LogicalDocumentCount();

    [DispId(355)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_LogicalDocuments(int argIndex);

    [DispId(356)]
    string DM_ProjectFullPath();

    [DispId(357)]
    string DM_ProjectFileName();

    /// <summary>
    /// The version-control project passes as a plain object in both directions, and unlike the
    /// other object-typed getters here these two stay visible.
    /// </summary>
    [DispId(358)]
    object DM_GetVCSProject();

    [DispId(359)]
    void DM_SetVCSProject(object argValue);

    [DispId(360)]
    int DM_OwnedProjectCount();

    [DispId(361)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_OwnedProjects(int argIndex);

    [DispId(362)]
    int DM_GeneratedDocumentCount();

    [DispId(363)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_GeneratedDocuments(int argIndex);

    [DispId(364)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_GetDocumentFromPath(string argDocumentPath);

    [DispId(365)]
    void DM_AddControlPanel(string argFileName);

    [DispId(366)]
    void DM_AddSourceDocument(string argFileName);

    [DispId(367)]
    void DM_RemoveSourceDocument(string argFileName);

    [DispId(368)]
    void DM_RefreshInWorkspaceForm();

    [DispId(369)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_OptionsStorage();

    [DispId(370)]
    string DM_GetOutputPath();

    [DispId(371)]
    void DM_AddGeneratedDocument(string argFileName);

    [DispId(2256)]
    string DM_ManagedProjectGUID();

    [DispId(2524)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_GetDocumentByDocumentId(string argDocumentId);

    /// <summary>
    /// Parameters are added and set by name but read and removed by index, so a caller holding only
    /// a name walks DM_GetParameterCount with DM_GetParameterName to find the index; DispIds here
    /// are not consecutive, with the name getter at 3993.
    /// </summary>
    [DispId(3965)]
    void DM_AddParameter(string argName, string argValue);

    [DispId(3966)]
    string DM_GetParameterValue(int argIndex);

    [DispId(3993)]
    string DM_GetParameterName(int argIndex);

    [DispId(3968)]
    int DM_GetParameterCount();

    [DispId(3969)]
    bool DM_GetParameterExist(string argName);

    [DispId(3970)]
    void DM_SetParameter(string argName, string argValue);

    [DispId(3971)]
    void DM_RemoveParameter(int argIndex);

    [DispId(4318)]
    string DM_ItemGUID();

    [DispId(4319)]
    string DM_RevisionGUID();

    [DispId(4320)]
    string DM_VaultGUID();

    [DispId(5708)]
    bool DM_IsSharedWithMe();

    [DispId(6900)]
    bool DM_IsSolution();
}
