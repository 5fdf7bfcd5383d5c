/*
 * Serves as the workspace-level entry point. It creates documents by kind, finds or hidden-loads
 * projects and documents by path, and lists projects by count and index. Preferences, the messages
 * manager, the local history manager and product branding come back as untyped objects. It also
 * declares a bulk file-ownership warning sequence and an output-line buffer. Dispatch is by
 * DispId, so every number must match the host's.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IDXPWorkSpace
    {
        [DispId(452)]
        string DM_CreateNewDocument(string argDocKind);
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
        /// By name, the bulk warning sequence runs as Start, then one Register call per file name
        /// (each returning a bool), then End with an integer warning level.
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
		/// The output lines added here are read back by index with DM_GetOutputLine, counted with
		/// DM_GetOutputLineCount and emptied with DM_ClearOutputLines.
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
		/// <summary>
		/// Takes a vault GUID, an item GUID, a revision GUID and a parameter string, all as
		/// strings, and returns a bool.
		/// </summary>
		[DispId(475)]
        bool DM_UseItemRevision(string argVaultGUID, string argItemGUID, string argRevisionGUID, string argParams);

        /// <summary>
        /// This number sits outside the 452–475 block, and because dispatch uses the number, it has
        /// to stay 832.
        /// </summary>
        [DispId(832)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_DM_ProductBranding();
    }
}
