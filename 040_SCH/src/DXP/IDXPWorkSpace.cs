/*
 * Exposes the workspace: creating documents by kind, finding the focused project and document,
 * documents and projects by path, hidden project loading, and the project list by count and index.
 * It also reaches the output lines, message view and manager, preferences, local history, branding
 * and a bulk file-ownership warning sequence.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDXPWorkSpace
{
    [DispId(452)]
    string DM_CreateNewDocument(string argDocKind);

    /// <summary>
    /// Hidden getters in this interface return bare objects, so each result must be cast or
    /// late-bound by the caller before use.
    /// </summary>
    [DispId(453)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_FreeDocumentsProject();

    [DispId(454)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_FocusedProject();

    [DispId(455)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_FocusedDocument();

    [DispId(456)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_GetDocumentFromPath(string argDocumentPath);

    [DispId(457)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_GetProjectFromPath(string argProjectPath);

    [DispId(458)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_LoadProjectHidden(string argProjectPath);

    [DispId(459)]
    int DM_ProjectCount();

    [DispId(460)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_Projects(int argIndex);

    /// <summary>
    /// Start, Register and End are separate calls with no shared state on this side, so only the
    /// host tracks the batch between them.
    /// </summary>
    [DispId(461)]
    void DM_FileOwnership_BulkWarnStart();

    [DispId(462)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void DM_FileOwnership_BulkWarnEnd(int argWarningLevel);

    [DispId(463)]
    bool DM_FileOwnership_BulkWarnRegister(string argFileName);

    [DispId(464)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_Preferences();

    [DispId(465)]
    string DM_WorkspaceFileName();

    [DispId(466)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_LocalHistoryManager();

    [DispId(467)]
    bool DM_IsReferencedAsDeviceSheet(string argFilePath);

    [DispId(468)]
    int DM_GetManagedDocumentImageIndex(string argFilePath);

    [DispId(469)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_MessagesManager();

    /// <summary>
    /// Output lines are written through this call and read back by index, with
    /// DM_GetOutputLineCount giving the number available.
    /// </summary>
    [DispId(470)]
    void DM_AddOutputLine(string argMessageLine, bool argReplaceLastLine, bool argUpdateLastLine);

    [DispId(471)]
    string DM_GetOutputLine(int argIndex);

    [DispId(472)]
    int DM_GetOutputLineCount();

    [DispId(473)]
    void DM_ClearOutputLines();

    [DispId(474)]
    void DM_ShowMessageView();

    [DispId(475)]
    bool DM_UseItemRevision(string argVaultGUID, string argItemGUID, string argRevisionGUID, string argParams);

    [DispId(832)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_ProductBranding();
}
