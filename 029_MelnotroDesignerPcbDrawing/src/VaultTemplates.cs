/*
 * Fetches Draftsman template files from the server's enterprise vault and exposes them as item
 * revisions. A public entry point chooses the content type and file extension, then LoadTemplates
 * starts an asynchronous search. Its callback keeps revisions whose lifecycle state is known and
 * not initial, and requests the cached files of each one, tracking outstanding requests in
 * vaultRequestCount. Each download callback decrements the count and tags its revision with the
 * first matching file; DownloadedFiles is raised when the count reaches zero, or at once when
 * loading stops early. The class can also create a temporary PCB document for a saved drawing
 * whose folder holds a Revision.Info file.
 */
using System;
using EDP;
using DXP;
using DXP.Extensions;
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Melnotro.Designer.PcbDrawing
{
    public class AsyncCallbackEventArgs : EventArgs
    {
        public object Result { get; set; }
    }

    /// <summary>
    /// Exposed to COM through an automation dispatch interface; the vault calls HandleResult by
    /// dispatch ID 1664, and the result is raised again as OnRecieveResult.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    public class AsyncCallbackDXP : IEDM_AsyncCallback
    {
        public event EventHandler<AsyncCallbackEventArgs> OnRecieveResult;

        //Here (HandleResult function) we get a results of task. 
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Runtime.InteropServices.DispId(1664)]
        public void HandleResult(object argResult)
        {
            // With no subscriber the result is dropped.
            if (OnRecieveResult != null)
            {
                OnRecieveResult(this, new AsyncCallbackEventArgs() { Result = argResult });
            }
        }
    }

    internal class VaultTemplates
    {
      /// <summary>
      /// Revisions that produced a template file, each tagged with FileName and DisplayFileName
      /// parameters; cleared when a new load starts.
      /// </summary>
      public List<IULB_ItemRevision> ItemRevisionList { get; set; } = new List<IULB_ItemRevision>();
      private string contentTypeGUID = string.Empty;
      private string templateDocumentExt = string.Empty;
      /// <summary>
      /// Revisions accepted from the search, used to match download results back to their revision
      /// by GUID.
      /// </summary>
      private List<IULB_ItemRevision> revisionList = new List<IULB_ItemRevision>();
      /// <summary>
      /// Downloads still outstanding; while it is above zero, new loads are refused.
      /// </summary>
      int vaultRequestCount = 0;
      IEDMS_Vault vault;

      public event Action DownloadedFiles;

      public void OnDownloadedFiles()
      {
        // A handler must be subscribed before loading starts, because the event is raised without
        // a null check.
        DownloadedFiles();
      }

      /// <summary>
      /// Returns the enterprise vault, or null when no server manager is available.
      /// </summary>
      IEDMS_Vault CurrentVaultGUID()
      {
        IEDMS_DXPServerManager manager = EDP.Utils.GetDXPServerManager();
        if (manager == null)
          return null;
        return manager.GetEnterpriseVault();
      }

      /// <summary>
      /// Returns an empty string unless the document is saved and a Revision.Info file sits in its
      /// folder. The new file goes to the temp folder under PcbDocAdditional and the revision GUID,
      /// named after the drawing, for example Board.xxx becomes
      /// &lt;temp&gt;\PcbDocAdditional\&lt;RevisionGUID&gt;\Board.PcbDoc.
      /// </summary>
      public string CreateAdditionalPcbDocument(DrawingDocument document, bool useExisting = false)
      {
        if (document == null)
        {
          return string.Empty;
        }
        if (string.IsNullOrEmpty(document.FileName))
        {
          return string.Empty;
        }
        if (!File.Exists(Path.Combine(Path.GetDirectoryName(document.FileName), "Revision.Info")))
        {
          return string.Empty;
        }

        string fileName = Path.Combine(Path.GetTempPath(), "PcbDocAdditional", document.RevisionGUID, Path.GetFileNameWithoutExtension(document.FileName) + ".PcbDoc");
        if (File.Exists(fileName))
        {
          // An existing file is returned when useExisting is set; otherwise it is deleted and
          // created again.
          if (useExisting)
          {
            return fileName;
          }
          else
          {
            File.Delete(fileName);
          }
        }

        Directory.CreateDirectory(Path.GetDirectoryName(fileName));
        string message = "|DocumentKind=PCB|BinaryFilesKind=PCB Binary Files|FileName=" + fileName;
        // The document is created through a workspace command message, and success is judged only
        // by whether the file exists afterwards.
        DXP.Utils.MessageRouterSendCommandToModule("WorkspaceManager:CreateNewDocument", ref message, null);
        if (!File.Exists(fileName))
        {
          return string.Empty;
        }
        return fileName;
      }

      private void LoadTemplates()
        {
            // A load during pending downloads is ignored, so the lists are not cleared while
            // callbacks still fill them.
            if (vaultRequestCount > 0)
            {
                return;
            }

            vault = CurrentVaultGUID();

            ItemRevisionList.Clear();
            revisionList.Clear();

            if (vault == null)
            {
                // Without a vault the lists stay empty, and listeners are told at once that
                // loading finished.
                OnDownloadedFiles();
                return;
            }

            AsyncCallbackDXP callback = new AsyncCallbackDXP();
            callback.OnRecieveResult += HandleLoadTemplates;

            // Searches the vault for revisions of the selected content type, with the CURRENT get
            // option and the AVAILABLE vault flag; the results arrive in HandleLoadTemplates.
            IEDMS_VaultHelper.SearchItems(
                vault,
                string.Empty,
                string.Empty,
                contentTypeGUID,
                string.Empty,
                string.Empty,
                string.Empty,
                0,
                new TEDMS_GetOptionSet() { TEDMS_GetOption.TEDMS_GET_OPTION_CURRENT },
                new TEDMS_VaultFlagSet() { TEDMS_VaultFlag.TEDMS_VAULT_AVAILABLE },
                callback,
                null);
        }

        void HandleLoadTemplates(object sender, AsyncCallbackEventArgs e)
        {
            IULB_ItemsResult result = e.Result as IULB_ItemsResult;

            // A failed search is shown as an error and still ends the load, so listeners are not
            // left waiting.
            if (!IEDM_AsyncBasicResultHelper.GetResult(result).GetSuccess())
            {
                DXP.Utils.ShowError(IEDM_AsyncBasicResultHelper.GetResult(result).GetMessage());
                OnDownloadedFiles();
                return;
            }

            IInterfaceList itemList = result.GetItemRevisions();
            if (itemList == null)
            {
                OnDownloadedFiles();
                return;
            }

            for (int i = 0; i < itemList.GetCount(); i++)
            {
                IULB_ItemRevision r = itemList.Get(i) as IULB_ItemRevision;
                // Revisions whose lifecycle state is unknown or initial are skipped.
                IULB_LifeCycleState s = vault.LifeCycleStateByGUID(r.GetLifeCycleStateGUID());

                if (s != null && !s.GetIsInitialState())
                {
                    revisionList.Add(r);
                }
            }

            if (revisionList.Count() == 0)
            {
                OnDownloadedFiles();
                return;
            }

            // The count is set to the full total before any request starts, so a request that
            // finishes early cannot bring it to zero while others are still queued.
            vaultRequestCount = revisionList.Count();

            foreach (var revision in revisionList)
            {
                DownloadFileFromVault(revision.GetGUID());
            }
        }

        private void DownloadFileFromVault(string revisionGUID)
        {
            IEDMS_VaultFileCache cache = EDP.Utils.GetEDMS_VaultFileCache();

            // Without a file cache, this request counts as finished at once, and if it is the last
            // one DownloadedFiles is raised.
            if (cache == null)
            {
                DXP.Utils.ShowError(@"Error execute GetEDMS_VaultFileCache");
                vaultRequestCount--;
                if (vaultRequestCount == 0)
                {
                    OnDownloadedFiles();
                }
                return;
            }

            AsyncCallbackDXP callback = new AsyncCallbackDXP();
            callback.OnRecieveResult += HandleGetCachedFilesForItemRevision;

            IEDM_AsyncContext context = vault.CreateAsyncContext();
            // The GUID travels in the async context so that HandleGetCachedFilesForItemRevision
            // can match the result to its revision.
            context.SetParameter("RevisionGUID", revisionGUID);

            cache.GetCachedFilesForItemRevision(vault, revisionGUID, new TEDMS_VaultFlagSet(), callback, context);
        }

        void HandleGetCachedFilesForItemRevision(object sender, AsyncCallbackEventArgs e)
        {
            // Decremented before any check, so each result counts once whether it succeeds or
            // fails.
            vaultRequestCount--;

            IEDM_AsyncFileResult result = e.Result as IEDM_AsyncFileResult;

            if (!result.GetResult().GetSuccess())
            {
                DXP.Utils.ShowError(result.GetResult().GetMessage());
                // A failed download counts as done; DownloadedFiles waits for the downloads still
                // pending.
                if (vaultRequestCount == 0)
                {
                    OnDownloadedFiles();
                }
                return;
            }

            string RevisionGUID = result.GetContext().GetParameter("RevisionGUID", string.Empty);

            // Templates are looked for only in the Released subfolder of the cache path.
            string pathToCache = Path.Combine(result.GetResult().GetFilePath(), "Released");

            if (!Directory.Exists(pathToCache))
            {
                DXP.Utils.ShowError("Can not get cashe directory: " + pathToCache);
                if (vaultRequestCount == 0)
                {
                    OnDownloadedFiles();
                }
                return;
            }

            string pathToFile = string.Empty;
            // Only the first top-level file with the template extension is used; when several
            // match, the enumeration order decides.
            foreach (string fileName in Directory.EnumerateFiles(pathToCache, string.Format("*{0}", templateDocumentExt), SearchOption.TopDirectoryOnly))
            {
                pathToFile = fileName;
                break;
            }

            var itemRevision = GetItemRevision(RevisionGUID);
            if (itemRevision != null && !string.IsNullOrEmpty(pathToFile))
            {
                string displayFileName = itemRevision.GetItemHRID();
                if (!string.IsNullOrEmpty(itemRevision.GetComment()))
                {
                    // The display name is the item HRID alone, or "comment (HRID)" when there is a
                    // comment, so comment A4 with HRID T-1 gives "A4 (T-1)".
                    displayFileName = string.Format("{0} ({1})", itemRevision.GetComment(), itemRevision.GetItemHRID());
                }   
                
                itemRevision.SetParameter("FileName", pathToFile);
                itemRevision.SetParameter("DisplayFileName", displayFileName);

                // Revisions without a file or without a matching GUID are left out, so this list
                // can be shorter than revisionList.
                ItemRevisionList.Add(itemRevision);
            }

            if (vaultRequestCount == 0)
            {
                OnDownloadedFiles();
            }
        }

        IULB_ItemRevision GetItemRevision(string revisionGuid)
        {
            foreach (var itemRevision in revisionList)
            {
                if (itemRevision.GetGUID().Equals(revisionGuid))
                {
                    return itemRevision;
                }
            }

            return null;
        }

        /// <summary>
        /// True when at least one template was found; meaningful once DownloadedFiles has been
        /// raised.
        /// </summary>
        public bool TemplatesFromVault()
        {
            return ItemRevisionList.Count() > 0;
        }

        public void GetDraftsmanDocumentTemplatesFromVault()
        {
            if (vaultRequestCount > 0)
            {
                return;
            }

            // These set what LoadTemplates searches for; the call does nothing while downloads are
            // pending.
            contentTypeGUID = "AF3131C3-D4E7-446B-9AB4-E602454698AC"; // Draftsman Documents
            templateDocumentExt = ".DwfDot";

            LoadTemplates();
        }

        public void GetDraftsmanSheetTemplatesFromVault()
        {
            if (vaultRequestCount > 0)
            {
                return;
            }

            // Same flow as the document templates, but for sheet templates with the .DwsDot
            // extension.
            contentTypeGUID = "BE8AD047-6E27-492B-A6D4-89F83F75E362"; // Draftsman Sheets
            templateDocumentExt = ".DwsDot";

            LoadTemplates();
        }
    }
}
