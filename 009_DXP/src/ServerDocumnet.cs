/*
 * Implements the server-side document: its file name, kind, modified flag, list of views, two
 * timestamps and file-ownership locking. Each DispId-tagged public method forwards to a protected
 * virtual Impl method, so subclasses change behaviour by overriding the Impl methods and FileLoad
 * or FileSave rather than the public entry points. Loading and saving go through DoFileLoadImpl
 * and DoFileSaveImpl, which refresh the stored timestamps. Ownership is represented by two
 * FileStream fields: a lock handle obtained from Utils and a data handle opened on the document
 * file itself; OwnsFile is true while either is held. The safe-save methods release the data
 * handle or full ownership around a save and take it back afterwards, and DocumentDirectoryChanged
 * reconciles ownership with current preferences, broadcasting when the state flips.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.IO;

namespace DXP
{
    #region IServerDocument implementation
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class ServerDocumnet : SupportService, IServerDocument
    {
        #region Fields
        /// <summary>
        /// Notification codes handed to DocumentNotification and broadcast through
        /// GlobalVars.Client.
        /// </summary>
        private const int FileNameChangedNotification = 4;
        private const int ModifiedChangedNotification = 11;
        private const int FileOwnershipChangedNotification = 300;

        private string fileName;
        private string kind;
        private bool isModified;
        private IServerModule serverModule;
        private bool isShown;
        private bool isBeingClosed;
        /// <summary>
        /// Both dates are OLE Automation dates (days as a double), the form produced by
        /// DateTime.ToOADate.
        /// </summary>
        private double fileModifiedDate;
        private double docModifiedDate;
        /// <summary>
        /// Opened on the document file itself with FileShare.Read; it is null whenever the data
        /// handle is not held.
        /// </summary>
        private FileStream fileHandleData;
        /// <summary>
        /// The handle returned by Utils.FileOwnershipRegisterAcquisition; a non-null value means
        /// this document holds the ownership lock.
        /// </summary>
        private FileStream fileHandleLock;
        /// <summary>
        /// Holds the result of the last other-owner check. DocumentDirectoryChangedImpl compares it
        /// against a fresh check to detect a change while ownership is disabled.
        /// </summary>
        private bool isOwnedByOther;
        /// <summary>
        /// Views in the order they were added. GetView indexes into this list, and NotifyViews
        /// walks it in the same order.
        /// </summary>
        private IList<IServerDocumentView> documentViews = new List<IServerDocumentView>();
        #endregion

        #region IServerDocument Members

        /// <summary>
        /// No file is touched here: both dates stay zero and no ownership is taken until DoFileLoad
        /// or AcquireFileOwnership runs.
        /// </summary>
        public ServerDocumnet(IServerModule argServerModule, string argKind, string argFileName)
        {
            fileName = argFileName;
            kind = argKind;
            serverModule = argServerModule;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(72)]
        public void AddView(Object argView)
        {
            // A view object that is not an IServerDocumentView becomes null, and AddViewImpl then
            // drops it without error.
            this.AddViewImpl(argView as IServerDocumentView);
        }

        [DispId(73)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SetModified(bool argValue)
        {
            SetModifiedImpl(argValue);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(74)]
        public void SetIsShown(bool argValue)
        {
            SetIsShownImpl(argValue);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(75)]
        public void SetBeingClosed(bool argValue)
        {
            SetBeingClosedImpl(argValue);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(76)]
        public void Focus()
        {
            FocusImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(77)]
        public bool DoFileLoad()
        {
            return DoFileLoadImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(78)]
        public bool DoFileSave(string argKind)
        {
            return DoFileSaveImpl(argKind);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(79)]
        public bool SupportsReload()
        {
            return SupportsReloadImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(80)]
        public bool GetCanClose()
        {
            return GetCanCloseImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(81)]
        public Int32 GetCount()
        {
            return GetCountImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(82)]
        public string GetFileName()
        {
            return GetFileNameImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(83)]
        public string SetFileName(string argFileName)
        {
            return this.SetFileNameImpl(argFileName);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(84)]
        public string GetKind()
        {
            return GetKindImpl();
        }

        [DispId(85)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool GetModified()
        {
            return GetModifiedImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(86)]
        public bool GetIsShown()
        {
            return GetIsShownImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(87)]
        public bool GetBeingClosed()
        {
            return GetBeingClosedImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(88)]
        public double GetFileModifiedDate()
        {
            return GetFileModifiedDateImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(89)]
        public void UpdateModifiedDate()
        {
            UpdateModifiedDateImpl();
        }

        [DispId(90)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Object Internal_GetServerModule()
        {
            return GetServerModuleImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(91)]
        public Object Internal_GetView(int argIndex)
        {
            return GetViewImpl(argIndex);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(92)]
        public Object Internal_GetViewByName(string argViewName)
        {
            return GetViewByNameImpl(argViewName);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(93)]
        public void NotifyViews(Object argNotification)
        {
            NotifyViewsImpl(argNotification as INotification);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(94)]
        public bool GetSupportsOwnSave()
        {
            return GetSupportsOwnSaveImpl();
        }

        [DispId(95)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string GetContextHelpTopicName()
        {
            return GetContextHelpTopicNameImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(96)]
        public void SetFileModifiedDate(double argValue)
        {
            this.SetFileModifiedDateImpl(argValue);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(97)]
        public bool WarnIfOwnedByOther(int argWarningLevel)
        {
            // The Int32 sent across the interface by the helper is cast back to the enum here.
            return this.WarnIfOwnedByOtherImpl((TFileOwnershipWarningLevel)argWarningLevel);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(98)]
        public void AcquireFileOwnership()
        {
            this.AcquireFileOwnershipImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(99)]
        public void ReleaseFileOwnership()
        {
            this.ReleaseFileOwnershipImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(100)]
        public void ReleaseDataFileHandle()
        {
            this.ReleaseDataFileHandleImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(101)]
        public void AcquireDataFileHandle()
        {
            this.AcquireDataFileHandleImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(102)]
        public bool OwnsFile()
        {
            return this.OwnsFileImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(103)]
        public bool DoSafeFileSave(string argKind)
        {
            return this.DoSafeFileSaveImpl(argKind);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(104)]
        public bool DoSafeChangeFileNameAndSave(string argNewFileName, string argKind)
        {
            return this.DoSafeChangeFileNameAndSaveImpl(argNewFileName, argKind);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(105)]
        public bool CreateSnippetFile(Object argView, string argSnippetFilePath, int argMode, bool argContextSensitive)
        {
            return this.CreateSnippetFileImpl(argView as IServerDocumentView, argSnippetFilePath, (TSnippetCreationMode)argMode, argContextSensitive);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(106)]
        public void ZoomSnippetContents()
        {
            this.ZoomSnippetContentsImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(107)]
        public Object Internal_GetSnippetView()
        {
            return this.GetSnippetViewImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(108)]
        public void PlaceSnippet(string argSnippetAddress, Object argView)
        {
            this.PlaceSnippetImpl(argSnippetAddress, argView as IServerDocumentView);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(109)]
        public bool CanPlaceSnippet(string argSnippetPath)
        {
            return this.CanPlaceSnippetImpl(argSnippetPath);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(110)]
        public bool CanCreateSnippet(object argView, int argMode, bool argContextSensitive)
        {
            return this.CanCreateSnippetImpl(argView as IServerDocumentView, (TSnippetCreationMode)argMode, argContextSensitive);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(111)]
        public void DocumentDirectoryChanged()
        {
            this.DocumentDirectoryChangedImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(112)]
        public double GetDocumentModifiedDate()
        {
            return this.GetDocumentModifiedDateImpl();
        }
        #endregion

        #region Virtuals
        protected virtual void SetIsShownImpl(bool argValue)
        {
            isShown = argValue;
        }

        protected virtual void SetBeingClosedImpl(bool argValue)
        {
            isBeingClosed = argValue;
        }

        protected virtual void FocusImpl()
        {
        }

        protected virtual bool DoFileLoadImpl()
        {
            // The ownership cleanup for this path runs before FileLoad and before the other-owner
            // check below.
            Utils.FileOwnershipCleanDanglingOwnershipFile(fileName);
            bool result = this.FileLoad();
            // Timestamps are refreshed whether or not the load succeeded.
            this.UpdateModifiedDate();
            if (result)
            {
                IDXPWorkspacePreferences winPrefs = GlobalVars.DXPWorkspacePreferences;
                // Ownership is taken only after a successful load, when workspace preferences
                // exist and WarnIfOwnedByOther reports no other owner at the open-time warning
                // level.
                if ((winPrefs != null) && (!this.WarnIfOwnedByOther((int)winPrefs.GetFileOwnership_WarningLevelOpen())))
                {
                    this.AcquireFileOwnership();
                }
            }
            return result;
        }

        protected virtual bool DoFileSaveImpl(string argKind)
        {
            // The base FileSave returns false; a subclass must override it for anything to be
            // written.
            bool result = this.FileSave(argKind);
            this.UpdateModifiedDate();
            // The preview is saved and the dates refreshed even when FileSave returned false.
            IDocumentPreviewManager documentPreviewManager = GlobalVars.Client.GetDocumentPreviewManager();
            documentPreviewManager.SavePreview(this, false);
            return result;
        }

        protected virtual bool SupportsReloadImpl()
        {
            return false;
        }

        protected virtual bool GetCanCloseImpl()
        {
            return true;
        }

        protected virtual Int32 GetCountImpl()
        {
            return documentViews.Count;
        }

        protected virtual string GetFileNameImpl()
        {
            return fileName;
        }

        protected virtual string SetFileNameImpl(string argFileName)
        {
            // result captures the old name, so the method returns the name being replaced. For
            // example, renaming A.SchDoc to B.SchDoc returns A.SchDoc and broadcasts code 4 with
            // A.SchDoc as the old name.
            string oldName = fileName;

            string result = fileName;
            fileName = argFileName;

            // A rename to or from a name ending in ".$$$" broadcasts nothing; for example,
            // A.SchDoc to A.$$$ is silent.
            if (!oldName.EndsWith(".$$$") && !fileName.EndsWith(".$$$"))
            {
                INotification notification = new DocumentNotification(FileNameChangedNotification, this, oldName);
                GlobalVars.Client.BroadcastNotification(notification);
            }
            return result;
        }

        protected virtual string GetKindImpl()
        {
            return kind;
        }

        protected virtual bool GetModifiedImpl()
        {
            return isModified;
        }

        protected virtual bool GetIsShownImpl()
        {
            return isShown;
        }

        protected virtual bool GetBeingClosedImpl()
        {
            return isBeingClosed;
        }

        protected virtual double GetFileModifiedDateImpl()
        {
            return fileModifiedDate;
        }

        protected virtual void UpdateModifiedDateImpl()
        {
            // If the file does not exist, fileModifiedDate keeps its previous value, and
            // docModifiedDate is then set to that value.
            if (File.Exists(fileName))
            {
                DateTime timeStamp = File.GetLastWriteTime(fileName);
                // Three seconds are added to the last write time before it is stored, so a file
                // written at 10:00:00 is stored as 10:00:03.
                timeStamp = timeStamp.AddSeconds(3);
                fileModifiedDate = timeStamp.ToOADate();
            }
            // After this call both dates are equal, so any timestamp that SetModified set earlier
            // is overwritten.
            docModifiedDate = fileModifiedDate;
        }

        protected virtual IServerModule GetServerModuleImpl()
        {
            return serverModule;
        }

        protected virtual IServerDocumentView GetViewImpl(int argIndex)
        {
            // An index at or past the view count returns null instead of throwing.
            if (argIndex < documentViews.Count)
            {
                return documentViews[argIndex];
            }
            return null;
        }

        protected virtual IServerDocumentView GetViewByNameImpl(string argViewName)
        {
            for (int i = 0; i < documentViews.Count; i++)
            {
                IServerDocumentView serverDocumentView = (documentViews[i] as IServerDocumentView);
                if (serverDocumentView != null)
                {
                    string viewName = serverDocumentView.GetViewName();
                    // Names are compared with case-sensitive ordinal equality, and the first match
                    // in list order wins, so a duplicate name hides the later views.
                    if (viewName == argViewName)
                    {
                        return serverDocumentView;
                    }
                }
            }
            //did not find specified view
            return null;
        }

        protected virtual bool GetSupportsOwnSaveImpl()
        {
            return false;
        }

        protected virtual string GetContextHelpTopicNameImpl()
        {
            // Gives "module name.kind", for example "M.K". It calls GetKind, so an override of
            // GetKindImpl takes effect, and it needs a non-null server module.
            return serverModule.GetModuleName() + "." + this.GetKind();
        }

        protected virtual void SetFileModifiedDateImpl(double argValue)
        {
            fileModifiedDate = argValue;
        }

        protected virtual bool WarnIfOwnedByOtherImpl(TFileOwnershipWarningLevel argWarningLevel)
        {
            string argHostName;
            string argHostUserName;

            bool result = false;

            // Under IsMelnotroViewer the method returns false without checking anything or
            // touching isOwnedByOther.
            if (Utils.IsMelnotroViewer())
            {
                return result;
            }
            // if this file is owned by other, try warnings
            this.isOwnedByOther = false;
            // When this document already holds either handle, the external check is skipped and
            // false is returned.
            if (!this.OwnsFile() && Utils.FileOwnershipIsOwnedByOther(this.fileName, out argHostName, out argHostUserName))
            {
                this.isOwnedByOther = true;
                // With no workspace the flag is still set, but false is returned, so callers such
                // as DoFileLoadImpl go on to try acquiring ownership.
                if (GlobalVars.DXPWorkSpace != null)
                {
                    // When the workspace takes the path for its bulk warning, the individual
                    // warning is not shown here. Either way the method returns true.
                    if (!GlobalVars.DXPWorkSpace.DM_FileOwnership_BulkWarnRegister(this.fileName))
                    {
                        Utils.FileOwnershipWarnOwnedByOther(this.fileName, argHostName, argHostUserName, argWarningLevel);
                    }
                    result = true;
                }
            }
            return result;
        }

        protected virtual void AcquireFileOwnershipImpl()
        {
            if (Utils.IsMelnotroViewer())
            {
                return;
            }
            // No file name yet, or already acquired: nothing to do.
            if (string.IsNullOrEmpty(fileName) || this.OwnsFile())
            {
                return;
            }
            IDXPWorkspacePreferences winPrefs = GlobalVars.DXPWorkspacePreferences;

            if (winPrefs == null)
            {
                return;
            }
            if (!winPrefs.GetFileOwnership_Enabled())
            {
                return;
            }
            // Files inside a project output directory are skipped unless ownership is also enabled
            // for output directories.
            if ((!winPrefs.GetFileOwnership_EnabledOutputDirectory()) && this.IsFileInAnyProjectOutputDirectory())
            {
                return;
            }

            // Ownership counts as taken only if the returned lock handle is non-null; in that case
            // the data handle is opened as well and the other-owner flag is cleared.
            fileHandleLock = Utils.FileOwnershipRegisterAcquisition(fileName);
            if (this.FileHandleIsOwnedLock())
            {
                this.AcquireDataFileHandle();
                this.isOwnedByOther = false;
            }
        }

        protected virtual void ReleaseFileOwnershipImpl()
        {
            if (Utils.IsMelnotroViewer())
            {
                return;
            }
            // Unlike acquisition, release also needs a workspace; with none, both handles stay
            // open and OwnsFile stays true.
            if (GlobalVars.DXPWorkSpace == null)
            {
                return;
            }
            IDXPWorkspacePreferences winPrefs = GlobalVars.DXPWorkspacePreferences;

            if (winPrefs == null)
            {
                return;
            }
            if (!this.OwnsFile())
            {
                return;
            }

            // The data handle is closed before the lock is unregistered and closed. Nulling the
            // lock field afterwards makes OwnsFile false.
            this.ReleaseDataFileHandle();
            if (fileHandleLock != null)
            {
                Utils.FileOwnershipUnRegisterAcquisition(fileName, fileHandleLock);
                fileHandleLock.Close();
                fileHandleLock = null;
            }
        }

        protected virtual void ReleaseDataFileHandleImpl()
        {
            if (Utils.IsMelnotroViewer())
            {
                return;
            }
            if (fileHandleData == null)
            {
                return;
            }
            // Closing and nulling the stream makes FileHandleIsOwnedData false, so OwnsFile then
            // depends only on the lock handle.
            this.fileHandleData.Close();
            fileHandleData = null;
        }

        protected virtual void AcquireDataFileHandleImpl()
        {
            if (Utils.IsMelnotroViewer())
            {
                return;
            }
            IDXPWorkspacePreferences winPrefs = GlobalVars.DXPWorkspacePreferences;
            if (winPrefs == null)
            {
                return;
            }
            // Nothing happens when ownership is disabled or the handle is already open, so
            // repeated calls never open a second stream.
            if ((!winPrefs.GetFileOwnership_Enabled()) || this.FileHandleIsOwnedData())
            {
                return;
            }

            // OpenOrCreate creates an empty file when the path does not exist. FileShare.Read lets
            // others read but refuses any other handle that asks for write access while this one
            // is open. Exceptions from the FileStream constructor reach the caller.
            this.fileHandleData = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
        }

        protected virtual bool OwnsFileImpl()
        {
            // Either handle on its own counts as ownership.
            return this.FileHandleIsOwnedData() || this.FileHandleIsOwnedLock();
        }

        protected virtual bool DoSafeFileSaveImpl(string argKind)
        {
            bool result = false;
            string hostName, hostUserName;
            // When another owner is reported, a warning at the save-time level is shown and false
            // is returned without saving.
            if (Utils.FileOwnershipIsOwnedByOther(fileName, out hostName, out hostUserName))
            {
                IDXPWorkspacePreferences winPrefs = GlobalVars.DXPWorkspacePreferences;
                Utils.FileOwnershipWarnOwnedByOther(fileName, hostName, hostUserName, winPrefs.GetFileOwnership_WarningLevelSave());
                return result;
            }
            // The held data handle allows only shared reading, so it is closed before saving,
            // since a writer opening the file would be refused while it is open. It is reopened
            // afterwards whatever the save result.
            this.ReleaseDataFileHandle();
            result = this.DoFileSave(argKind);
            this.AcquireDataFileHandle();
            return result;
        }

        protected virtual bool DoSafeChangeFileNameAndSaveImpl(string argNewFileName, string argKind)
        {
            bool result = false;
            string hostName, hostUserName;
            // The check is made on the new name, so a save to a path held by another owner is
            // refused before any state changes.
            if (Utils.FileOwnershipIsOwnedByOther(argNewFileName, out hostName, out hostUserName))
            {
                Utils.FileOwnershipWarnOwnedByOther(argNewFileName, hostName, hostUserName, IDXPWorkSpaceHelper.DM_Preferences(GlobalVars.DXPWorkSpace).GetFileOwnership_WarningLevelSave());
                return result;
            }

            // The order matters because AcquireFileOwnership works on fileName. Ownership of the
            // old path is dropped, the name is changed (broadcasting a rename unless ".$$$" is
            // involved), the file is saved, and ownership is then taken on the new path.
            this.ReleaseFileOwnership();
            this.SetFileName(argNewFileName);
            result = this.DoFileSave(argKind);
            this.AcquireFileOwnership();
            return result;
        }

        protected virtual void ZoomSnippetContentsImpl()
        {
        }

        protected virtual IServerDocumentView GetSnippetViewImpl()
        {
            return null;
        }

        protected virtual bool CanPlaceSnippetImpl(string argSnippetPath)
        {
            bool result = false;
            // With no client the result stays false.
            if (GlobalVars.Client != null)
            {
                string argSnippetKind = GlobalVars.Client.GetDocumentKindFromDocumentPath(argSnippetPath);
                String kind = this.GetKind();
                // A snippet can be placed only when the kind derived from its path equals this
                // document's kind, compared as case-sensitive strings.
                result = argSnippetKind == kind;
            }
            return result;
        }

        protected virtual double GetDocumentModifiedDateImpl()
        {
            return docModifiedDate;
        }

        protected virtual bool CreateSnippetFileImpl(IServerDocumentView argView, string argSnippetFilePath, TSnippetCreationMode argMode, bool argContextSensitive)
        {
            return false;
        }

        /// <summary>
        /// Brings ownership in line with the current preferences and location. It releases
        /// ownership when ownership is disabled, or when the file sits in an output directory where
        /// ownership is not enabled; otherwise it tries to acquire ownership. Code 300 is broadcast
        /// only when the state actually changes.
        /// </summary>
        protected virtual void DocumentDirectoryChangedImpl()
        {
            IDXPWorkspacePreferences winPrefs = GlobalVars.DXPWorkspacePreferences;

            if (winPrefs == null)
            {
                return;
            }

            if (winPrefs.GetFileOwnership_Enabled())
            {
                // file ownership is enabled
                if ((!winPrefs.GetFileOwnership_EnabledOutputDirectory()) && this.IsFileInAnyProjectOutputDirectory())
                {
                    // not enabled in output directories and is in output directory...
                    if (this.OwnsFile())
                    {
                        // but we own it! so release it (and update some state)
                        this.ReleaseFileOwnership();
                        // A notification is sent only if the release really cleared both handles;
                        // ReleaseFileOwnership returns early without a workspace, so OwnsFile may
                        // still be true.
                        if (!this.OwnsFile())
                        {
                            INotification notification = new DocumentNotification(FileOwnershipChangedNotification, this);
                            GlobalVars.Client.BroadcastNotification(notification);
                        }
                    }
                }
                else
                {
                    // either in output directories or is not in output directory
                    if ((!this.OwnsFile()) && (!this.WarnIfOwnedByOther(TFileOwnershipWarningLevel.Full)))
                    {
                        // WarnIfOwnedByOther at the Full level may show a warning; acquisition is
                        // tried only when it returns false.
                        this.AcquireFileOwnership();
                        if (this.OwnsFile())
                        {
                            // The acquisition is reported under this machine's name and the
                            // current user name.
                            Utils.FileOwnershipReportAcquisitionMessage(this.fileName, Environment.MachineName, Environment.UserName);
                            INotification notification = new DocumentNotification(FileOwnershipChangedNotification, this);
                            GlobalVars.Client.BroadcastNotification(notification);
                        }
                    }
                }
            }
            else
            {
                // file ownership is disabled...
                if (this.OwnsFile())
                {
                    // but we own it! so release it (and update some state)
                    this.ReleaseFileOwnership();
                    if (!this.OwnsFile())
                    {
                        INotification notification = new DocumentNotification(FileOwnershipChangedNotification, this);
                        GlobalVars.Client.BroadcastNotification(notification);
                    }
                }
                else
                {
                    string hostName, hostUserName;
                    // With ownership disabled and the file not owned here, the stored flag is
                    // compared with a fresh check and flipped when they differ. For example, a
                    // stored false and a fresh true sets the flag to true and broadcasts code 300.
                    if (this.isOwnedByOther != Utils.FileOwnershipIsOwnedByOther(this.fileName, out hostName, out hostUserName))
                    {
                        this.isOwnedByOther = !this.isOwnedByOther;
                        INotification notification = new DocumentNotification(FileOwnershipChangedNotification, this);
                        GlobalVars.Client.BroadcastNotification(notification);
                    }
                }
            }
        }

        protected virtual bool CanCreateSnippetImpl(IServerDocumentView argView, TSnippetCreationMode argMode, bool argContextSensitive)
        {
            return false;
        }

        protected virtual void PlaceSnippetImpl(string argSnippetAddress, IServerDocumentView argView)
        {
        }
        #endregion

        #region Nonvirtuals

        protected virtual void NotifyViewsImpl(INotification argNotification)
        {
            // Views are notified in list order. A notification that became null in NotifyViews'
            // cast is still passed to each view.
            for (int i = 0; i < documentViews.Count; i++)
            {
                IServerDocumentView view = documentViews[i];
                view.ReceiveNotification(argNotification);
            }
        }

        /// <summary>
        /// The base version reports failure, so loading fails unless a subclass overrides this.
        /// </summary>
        protected virtual bool FileLoad()
        {
            return false;
        }

        private void ModifiedChanged()
        {
            INotification notification = new DocumentNotification(ModifiedChangedNotification, this);
            GlobalVars.Client.BroadcastNotification(notification);
        }

        protected virtual void AddViewImpl(IServerDocumentView argView)
        {
            if (argView != null)
            {
                documentViews.Add(argView);
            }
        }

        protected virtual bool FileSave(string argKind)
        {
            return false;
        }

        protected virtual void SetModifiedImpl(bool argValue)
        {
            // Setting the same value does nothing. A real change broadcasts code 11 and sets
            // docModifiedDate to now plus three seconds.
            if (isModified != argValue)
            {
                isModified = argValue;
                ModifiedChanged();

                DateTime time_stamp = DateTime.Now;
                docModifiedDate = time_stamp.AddSeconds(3).ToOADate();
            }
        }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            // "ServerDocument" is added to whatever service names the base class already supports.
            return base.SupportsServiceImpl(argServiceName) || (argServiceName == "ServerDocument");
        }
        #endregion

        #region Private
        private bool FileHandleIsOwnedData()
        {
            return (fileHandleData != null);
        }

        private bool FileHandleIsOwnedLock()
        {
            return (fileHandleLock != null);
        }

        private bool IsFileInAnyProjectOutputDirectory()
        {
            bool result = false;

            if (GlobalVars.DXPWorkSpace == null)
            {
                return result;
            }

            // The free-documents project is skipped. Each other project with a non-empty path is
            // checked, with its output path defaulting to the project path; when the two are
            // equal, that project adds nothing.
            IDXPProject argFreeDocProject = GlobalVars.DXPWorkSpace.DM_FreeDocumentsProject();
            for (int i = 0; (i < GlobalVars.DXPWorkSpace.DM_ProjectCount()); i++)
            {
                IDXPProject project = GlobalVars.DXPWorkSpace.DM_Projects(i);
                if (project != argFreeDocProject)
                {
                    string projFullPath = Path.GetFullPath(project.DM_ProjectFullPath());
                    if (projFullPath != "")
                    {
                        string outputPath = project.DM_GetOutputPath();
                        if (outputPath == "")
                        {
                            outputPath = projFullPath;
                        }
                        // All three paths go through the same Utils.AddSlash call before they are
                        // compared.
                        projFullPath = Utils.AddSlash(projFullPath, '\\');
                        outputPath = Utils.AddSlash(outputPath, '\\');
                        string absoluteFilePath = Path.GetFullPath(fileName);
                        absoluteFilePath = Utils.AddSlash(absoluteFilePath, '\\');
                        if (projFullPath != outputPath)
                        {
                            // A match on the project path ends the search at once with false, even
                            // if an earlier project had already set the result to true.
                            if (projFullPath == absoluteFilePath)
                            {
                                result = false;
                                return result;
                            }
                            else
                            {
                                // The prefix test uses the raw fileName, not absoluteFilePath. For
                                // example, fileName C:\P\Out\x.PcbDoc with output path C:\P\Out\
                                // gives index 0, so the result becomes true.
                                if (this.fileName.IndexOf(outputPath) == 0)
                                {
                                    result = true;
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        private UInt32 GetFileShareMode()
        {
            return (UInt32)FileShare.Read;
        }
        #endregion
    }
    #endregion
}
