/*
 * Finds template item revisions in the enterprise vault, fetches their files through the vault
 * file cache and reports the results through OnTemplatesDownloaded. A public Get…FromVault method
 * sets the busy flag and an extension filter. LoadTemplates then starts an asynchronous item
 * search, and its callback keeps only applicable revisions and requests cached files for each.
 * Every file callback removes its revision from revisionsForDownload by GUID. When that list is
 * empty, Complete clears the busy flag and raises the event with downloadedRevisions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using DXP;
using EDP;
using LP;

namespace Melnotro.Designer.PcbDrawing
{
    public class VaultTemplatesDownloader
    {
        /// <summary>
        /// Handlers receive the downloadedRevisions field itself, so a handler that keeps the list
        /// sees it cleared by the next LoadTemplates call.
        /// </summary>
        public delegate void TemplatesDownloaded(List<IULB_ItemRevision> list);
        public event TemplatesDownloaded OnTemplatesDownloaded;

        IEDMS_Vault vault;
        /// <summary>
        /// Set by the public Get…FromVault methods and cleared only in Complete; while it is set,
        /// further Get…FromVault calls return at once.
        /// </summary>
        bool isBusy;
        /// <summary>
        /// With an empty filter no cached file can match, so no revision would reach
        /// downloadedRevisions.
        /// </summary>
        string[] templateDocumentExtFilter = new string[] { };

        /// <summary>
        /// Revisions whose file callback has not yet arrived; the load is finished once this is
        /// empty.
        /// </summary>
        List<IULB_ItemRevision> revisionsForDownload = new List<IULB_ItemRevision>();
        List<IULB_ItemRevision> downloadedRevisions = new List<IULB_ItemRevision>();

        public VaultTemplatesDownloader()
        {
        }

        /// <summary>
        /// Busy is cleared before the event is raised, so a handler can start another load; with no
        /// subscribers only the flag changes.
        /// </summary>
        void Complete()
        {
            this.isBusy = false;
            OnTemplatesDownloaded?.Invoke(downloadedRevisions);
        }

        void LoadTemplates(string contentTypeGUIDs, bool onlyEffective)
        {
            // Results of any earlier load are dropped here.
            this.revisionsForDownload.Clear();
            this.downloadedRevisions.Clear();

            // If the workspace template source is neither server nor any, the load completes at
            // once with an empty list.
            if (!IsServerTemplatesAvailable())
            {
                Complete();
                return;
            }

            this.vault = EDP.Utils.GetDXPServerManager()?.GetEnterpriseVault();
            if (this.vault == null)
            {
                Complete();
                return;
            }

            EdmAsyncItemsCallback callback = new EdmAsyncItemsCallback(this.HandleVaultSearchItems);
            TEDMS_GetOptionSet options = onlyEffective ? new TEDMS_GetOptionSet { TEDMS_GetOption.eGetOption_GetEffectiveItemRevision } : new TEDMS_GetOptionSet();

            // The search runs asynchronously; its result arrives in HandleVaultSearchItems through
            // the callback wrapper.
            this.vault.SearchItems(string.Empty, string.Empty, contentTypeGUIDs, string.Empty, string.Empty, string.Empty, 0,
                options, new TEDMS_VaultFlagSet() { TEDMS_VaultFlag.TEDMS_VaultFlag_ShowWarnings },
                callback, null);
        }

        void HandleVaultSearchItems(IULB_ItemsResult itemsResult)
        {
            // A failed search shows the vault's message and completes with an empty list.
            if (!itemsResult.GetResult().GetSuccess())
            {
                DXP.Utils.ShowError(itemsResult.GetResult().GetMessage(), "");
                Complete();
                return;
            }

            IInterfaceList revisions = itemsResult.GetItemRevisions();
            if (revisions == null)
            {
                Complete();
                return;
            }

            for (int i = 0; i < revisions.GetCount(); i++)
            {
                // The as-cast yields null for other objects, and IsApplicableRevision rejects
                // null.
                IULB_ItemRevision revision = revisions.Get(i) as IULB_ItemRevision;
                if (IsApplicableRevision(this.vault, revision))
                    this.revisionsForDownload.Add(revision);
            }

            // No file callback will arrive for an empty list, so Complete must run here.
            if (!this.revisionsForDownload.Any())
            {
                Complete();
                return;
            }

            // Iterates a copy, because a file callback that removes an entry during this loop
            // would otherwise make foreach throw InvalidOperationException.
            foreach (IULB_ItemRevision revision in this.revisionsForDownload.ToArray())
                DownloadFileFromVault(revision);
        }

        private bool IsApplicableRevision(IEDMS_Vault vault, IULB_ItemRevision revision)
        {
            // Example: an active revision in an applicable, non-initial state is still rejected
            // when its release date is 0.
            if (vault == null || revision == null || !revision.GetIsActive())
                return false;

            IULB_LifeCycleState state = vault.LifeCycleStateByGUID(revision.GetLifeCycleStateGUID());
            return state != null && 
                 !state.GetIsInitialState() && 
                 revision.GetReleaseDate() > 0 &&
                 state.GetIsApplicable();
        }

        void DownloadFileFromVault(IULB_ItemRevision revision)
        {
            IEDMS_VaultFileCache fileCache = EDP.Utils.GetEDMS_VaultFileCache();
            if (fileCache == null)
            {
                DXP.Utils.ShowError("Error execute GetEDMS_VaultFileCache", "");
                Complete();
                return;
            }            

            AsyncFileCallback callback = new AsyncFileCallback(this.HandleGetCachedFilesForItemRevision);
            string revisionGUID = revision.GetGUID();
            // These context parameters let the file callback find the revision by GUID and name it
            // in error messages.
            IEDM_AsyncContext context = vault.CreateAsyncContext();
            context.SetParameter("RevisionGUID", revisionGUID);
            context.SetParameter("RevisionDescription", revision.GetDescription());
            context.SetParameter("RevisionHRID", revision.GetHRID());

            fileCache.GetCachedFilesForItemRevision(this.vault, revisionGUID, new TEDMS_VaultFlagSet(), callback, context);
        }
        
        void HandleGetCachedFilesForItemRevision(IEDM_AsyncFileResult fileResult)
        {
            IEDM_AsyncContext asyncContext = fileResult.GetContext();
            // Missing parameters read as empty strings; an empty GUID matches no pending revision
            // unless one has that GUID.
            string revisionGUID = asyncContext.GetParameter("RevisionGUID", string.Empty);

            if (!fileResult.GetResult().GetSuccess())
            {
                string revisionDescription = asyncContext.GetParameter("RevisionDescription", string.Empty);
                string revisionHRID = asyncContext.GetParameter("RevisionHRID", string.Empty);
                DXP.Utils.ShowError($"Template " +
                    $"{revisionHRID} ({revisionDescription}) " +
                    $"failed to load with error: '{fileResult.GetResult().GetMessage()}'. " +
                    $"Please make sure that selected template item is not empty.", "");
                // The failed revision is still removed, so the pending list can empty and Complete
                // still runs.
                ExtractRevision(revisionGUID, this.revisionsForDownload);
                if (!this.revisionsForDownload.Any())
                    Complete();
                return;
            }

            // Template files are looked for only in the "Released" subfolder of the cache path the
            // result returns.
            string filePath = Path.Combine(fileResult.GetResult().GetFilePath(), "Released");
            if (!Directory.Exists(filePath))
            {
                DXP.Utils.ShowError("Can not get cashe directory: " + filePath, "");
                ExtractRevision(revisionGUID, this.revisionsForDownload);
                if (!this.revisionsForDownload.Any())
                    Complete();
                return;
            }
            IULB_ItemRevision receivedRevision = ExtractRevision(revisionGUID, this.revisionsForDownload);
            // Takes the first top-level file whose extension equals a filter entry, ignoring case;
            // with the filter {".DwsDot", ".SCHDOT"}, a file named a.schdot matches. When nothing
            // matches, the revision is removed but not added to downloadedRevisions.
            string receivedFilePath = Directory.EnumerateFiles(filePath, "*.*", SearchOption.TopDirectoryOnly).Where(f => templateDocumentExtFilter.Any(ext => Path.GetExtension(f).Equals(ext, StringComparison.OrdinalIgnoreCase))).FirstOrDefault();

            if (receivedRevision != null && !string.IsNullOrEmpty(receivedFilePath))
            {
                string displayName = DXP.Utils.GetRevisionDisplayName(receivedRevision);
                string receivedFileExt = Path.GetExtension(receivedFilePath);
                string groupName = GetGroupNameByFileExt(receivedFileExt);

                // The file path, display name and group name are attached to the revision as
                // parameters for event handlers to read.
                receivedRevision.SetParameter("FileName", receivedFilePath);
                receivedRevision.SetParameter("DisplayName", displayName);
                receivedRevision.SetParameter("GroupName", groupName);

                this.downloadedRevisions.Add(receivedRevision);
            }
            if (!this.revisionsForDownload.Any())
                Complete();
        }

        IULB_ItemRevision ExtractRevision(string revisionGUID, List<IULB_ItemRevision> list)
        {
            // Locking the list serializes lookup and removal against other callers that lock the
            // same list.
            lock (list)
            {
                // Uses ordinal, case-sensitive comparison, so GUIDs differing only in letter case
                // do not match; no match returns null and leaves the list unchanged.
                int index = list.FindIndex(r => string.Equals(r.GetGUID(), revisionGUID));
                if (index == -1)
                    return null;
                IULB_ItemRevision result = list[index];
                list.RemoveAt(index);
                return result;
            }
        }

        string GetGroupNameByFileExt(string fileExt)
        {
            // Matching ignores case; any other extension, including ".DwfDot", gives an empty
            // group name.
            if (fileExt.Equals(".DwsDot", StringComparison.OrdinalIgnoreCase))
                return "Draftsman Templates";
            else if (fileExt.Equals(".SCHDOT", StringComparison.OrdinalIgnoreCase))
                return "SCH Templates";
            return string.Empty;
        }

        public void GetDraftsmanDocumentTemplatesFromVault()
        {
            if (this.isBusy)
                return;

            this.isBusy = true;

            // Document templates are filtered to one extension and searched with only the
            // effective revisions.
            this.templateDocumentExtFilter = new string[] { ".DwfDot" };

            const string contentTypeGUIDs = "AF3131C3-D4E7-446B-9AB4-E602454698AC";
            LoadTemplates(contentTypeGUIDs, true);
        }

        public void GetDraftsmanSheetTemplatesFromVault(bool onlyEffective)
        {
            if (this.isBusy)
                return;

            this.isBusy = true;

            this.templateDocumentExtFilter = new string[] { ".DwsDot", ".SCHDOT" };

            // Both content-type GUIDs are passed as one string joined by '|'.
            const string contentTypeGUIDs = "BE8AD047-6E27-492B-A6D4-89F83F75E362|864DA83E-1A67-4025-B131-2693EB12AAC6";
            LoadTemplates(contentTypeGUIDs, onlyEffective);
        }

        /// <summary>
        /// A missing client, workspace, preferences object or template source makes the pattern
        /// match fail and returns false.
        /// </summary>
        private bool IsServerTemplatesAvailable() =>
            GlobalVars.Client?.GetDXPWorkspace() is IWorkspace workspace &&
            workspace.DM_Preferences()?.GetTemplateSource() is TTemplateSource templateSource &&
            (templateSource == TTemplateSource.tsServer || templateSource == TTemplateSource.tsAny);

        public IULB_LifeCycleState GetLifeCycleStateByGUID(string guid)
        {
            // This also replaces the vault field used by a load in progress; it is null when no
            // server manager or vault is available.
            this.vault = EDP.Utils.GetDXPServerManager()?.GetEnterpriseVault();
            if (this.vault == null) return null;

            return this.vault.LifeCycleStateByGUID(guid);
        }
    }

    /// <summary>
    /// Wraps a delegate as an IDispatch callback for the vault's asynchronous search.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    public class EdmAsyncItemsCallback : DXP.IEDM_AsyncCallback
    {
        private readonly Action<DXP.IULB_ItemsResult> resultHandler;

        public EdmAsyncItemsCallback(Action<DXP.IULB_ItemsResult> resultHandler)
        {
            this.resultHandler = resultHandler;
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Runtime.InteropServices.DispId(1664)]
        public void HandleResult(object argResult)
        {
            // A result of any other type makes this cast throw InvalidCastException.
            this.resultHandler((DXP.IULB_ItemsResult)argResult);
        }
    }

    /// <summary>
    /// Wraps a delegate as an IDispatch callback for asynchronous file-cache requests.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    public class AsyncFileCallback : DXP.IEDM_AsyncCallback
    {
        private readonly Action<DXP.IEDM_AsyncFileResult> resultHandler;

        public AsyncFileCallback(Action<DXP.IEDM_AsyncFileResult> resultHandler)
        {
            this.resultHandler = resultHandler;
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Runtime.InteropServices.DispId(1664)]
        public void HandleResult(object argResult)
        {
            resultHandler((DXP.IEDM_AsyncFileResult)argResult);
        }
    }
}
