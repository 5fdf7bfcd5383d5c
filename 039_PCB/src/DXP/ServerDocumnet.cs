/*
 * Represents one open document of a server module: it holds the file name, kind, modified flags,
 * dates and attached views. It exposes them through DispId-numbered COM dispatch methods, each
 * forwarding to a protected virtual Impl method that subclasses can override. Loading and saving
 * pass through DoFileLoad and DoFileSave, which call the overridable FileLoad and FileSave,
 * refresh the stored dates and then take file ownership or save a preview. Ownership is held by
 * two FileStream fields, a lock handle registered through Utils and a data handle opened with read
 * sharing, and OwnsFile is true while either is open. Saves release the data handle first and
 * reopen it afterwards, and DocumentDirectoryChanged re-evaluates ownership and broadcasts
 * lock-state notifications.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.ComponentModel;



namespace DXP
{
    /// <summary>
    /// AutoDispatch exposes the public methods to COM clients through IDispatch, and each DispId
    /// attribute fixes a method's dispatch number, so callers that bind by number depend on these
    /// values staying as they are.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class ServerDocumnet : SupportService, IServerDocument
    {
        private string fileName;
        private string kind;
        private IServerModule serverModule;
        /// <summary>
        /// Held as an OLE Automation date (a double counting days). UpdateModifiedDateImpl sets it
        /// from the file's last write time with three seconds added; SetFileModifiedDate sets it
        /// directly.
        /// </summary>
        private double fileModifiedDate;
        /// <summary>
        /// Date of the last in-memory change. It is copied from fileModifiedDate after each load or
        /// save and moved to now plus three seconds whenever the modified flag flips.
        /// </summary>
        private double docModifiedDate;
        private bool isModified = false;
        private bool isShown = false;
        private bool isBeingClosed = false;
        /// <summary>
        /// Data handle opened with FileShare.Read, so while it is open other processes can read the
        /// file but not write it. Saves close it and reopen it around the write.
        /// </summary>
        private FileStream fileHandleData = null;
        /// <summary>
        /// Lock handle returned by Utils.FileOwnershipRegisterAcquisition. The same handle must be
        /// passed back to FileOwnershipUnRegisterAcquisition before it is closed.
        /// </summary>
        private FileStream fileHandleLock = null;
        /// <summary>
        /// Cached result of the last other-owner check. DocumentDirectoryChangedImpl compares it
        /// with a fresh check to detect a change worth broadcasting.
        /// </summary>
        private bool isOwnedByOther = false;
        /// <summary>
        /// Views in insertion order; GetView indexes into this list and GetCount reports its size.
        /// AddViewImpl never adds a null entry.
        /// </summary>
        private IList<IServerDocumentView> documentViews = new List<IServerDocumentView>();

        /// <summary>
        /// Stores the arguments as given. No file is opened and no ownership is taken until
        /// DoFileLoad runs.
        /// </summary>
        public ServerDocumnet(IServerModule argServerModule, string argKind, string argFileName)
        {
            fileName = argFileName;
            kind = argKind;
            serverModule = argServerModule;
        }

        [DispId(72)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void AddView(Object argView)
        {
            // A non-view argument becomes null through the as cast, and AddViewImpl then ignores
            // it.
            AddViewImpl(argView as IServerDocumentView);
        }

        [DispId(73)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SetModified(bool argValue)
        {
            SetModifiedImpl(argValue);
        }
        
        [DispId(74)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SetIsShown(bool argValue)
        {
            SetIsShownImpl(argValue);
        }

        [DispId(75)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SetBeingClosed(bool argValue)
        {
            SetBeingClosedImpl(argValue);
        }

        [DispId(76)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void Focus()
        {
            FocusImpl();
        }

        [DispId(77)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool DoFileLoad()
        {
            return DoFileLoadImpl();
        }

        [DispId(78)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool DoFileSave(string argKind)
        {
            return DoFileSaveImpl(argKind);
        }

        [DispId(79)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool SupportsReload()
        {
            return SupportsReloadImpl();
        }

        [DispId(80)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool GetCanClose()
        {
            return GetCanCloseImpl();
        }

        [DispId(81)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int GetCount()
        {
            return GetCountImpl();
        }

        [DispId(82)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string GetFileName()
        {
            return GetFileNameImpl();
        }

        [DispId(83)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string SetFileName(string argFileName)
        {
            return SetFileNameImpl(argFileName);
        }

        [DispId(84)]
        [EditorBrowsable(EditorBrowsableState.Never)]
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

        [DispId(86)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool GetIsShown()
        {
            return GetIsShownImpl();
        }

        [DispId(87)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool GetBeingClosed()
        {
            return GetBeingClosedImpl();
        }

        [DispId(88)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double GetFileModifiedDate()
        {
            return GetFileModifiedDateImpl();
        }

        [DispId(89)]
        [EditorBrowsable(EditorBrowsableState.Never)]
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

        [DispId(91)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Object Internal_GetView(int argIndex)
        {
            return GetViewImpl(argIndex);
        }

        [DispId(92)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Object Internal_GetViewByName(string argViewName)
        {
            return GetViewByNameImpl(argViewName);
        }

        [DispId(93)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void NotifyViews(Object argNotification)
        {
            NotifyViewsImpl(argNotification as INotification);
        }
        
        [DispId(94)]
        [EditorBrowsable(EditorBrowsableState.Never)]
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
        
        [DispId(96)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SetFileModifiedDate(double argValue)
        {
            SetFileModifiedDateImpl(argValue);
        }
        
        [DispId(97)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool WarnIfOwnedByOther(int argWarningLevel)
        {
            // The integer from the COM caller is cast straight to TFileOwnershipWarningLevel, with
            // no range check.
            return WarnIfOwnedByOtherImpl((TFileOwnershipWarningLevel)argWarningLevel);
        }
        
        [DispId(98)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void AcquireFileOwnership()
        {
            AcquireFileOwnershipImpl();
        }
        
        [DispId(99)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ReleaseFileOwnership()
        {
            ReleaseFileOwnershipImpl();
        }
        
        [DispId(100)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ReleaseDataFileHandle()
        {
            ReleaseDataFileHandleImpl();
        }
        
        [DispId(101)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void AcquireDataFileHandle()
        {
            AcquireDataFileHandleImpl();
        }
        
        [DispId(102)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool OwnsFile()
        {
            return OwnsFileImpl();
        }
        
        [DispId(103)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool DoSafeFileSave(string argKind)
        {
            return DoSafeFileSaveImpl(argKind);
        }
        
        [DispId(104)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool DoSafeChangeFileNameAndSave(string argNewFileName, string argKind)
        {
            return DoSafeChangeFileNameAndSaveImpl(argNewFileName, argKind);
        }
        
        [DispId(105)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool CreateSnippetFile(Object argView, string argSnippetFilePath, int argMode, bool argContextSensitive)
        {
            // The view passes through as, so a non-view object arrives as null; the integer mode
            // is cast to TSnippetCreationMode.
            return CreateSnippetFileImpl(argView as IServerDocumentView, argSnippetFilePath, (TSnippetCreationMode)argMode, argContextSensitive);
        }
        
        [DispId(106)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ZoomSnippetContents()
        {
            ZoomSnippetContentsImpl();
        }
        
        [DispId(107)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Object Internal_GetSnippetView()
        {
            return GetSnippetViewImpl();
        }
        
        [DispId(108)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void PlaceSnippet(string argSnippetAddress, Object argView)
        {
            PlaceSnippetImpl(argSnippetAddress, argView as IServerDocumentView);
        }
        
        [DispId(109)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool CanPlaceSnippet(string argSnippetPath)
        {
            return CanPlaceSnippetImpl(argSnippetPath);
        }
        
        [DispId(110)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool CanCreateSnippet(Object argView, int argMode, bool argContextSensitive)
        {
            return CanCreateSnippetImpl(argView as IServerDocumentView, (TSnippetCreationMode)argMode, argContextSensitive);
        }
        
        [DispId(111)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void DocumentDirectoryChanged()
        {
            DocumentDirectoryChangedImpl();
        }

        [DispId(112)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double GetDocumentModifiedDate()
        {
            return GetDocumentModifiedDateImpl();
        }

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

        /// <summary>
        /// Any dangling ownership file is cleared before loading. The dates are refreshed even when
        /// FileLoad fails, but only a successful load with preferences available goes on to the
        /// ownership step: if WarnIfOwnedByOther reports another owner, the file stays unlocked,
        /// and otherwise AcquireFileOwnership locks it.
        /// </summary>
        protected virtual bool DoFileLoadImpl()
        {
            Utils.FileOwnershipCleanDanglingOwnershipFile(fileName);
            bool result = FileLoad();
            UpdateModifiedDate();
            if (result)
            {
                IDXPWorkspacePreferences preferences = GlobalVars.DXPWorkspacePreferences;
                if (preferences != null)
                {
                    // The open-time warning level comes from the preferences. WarnIfOwnedByOther
                    // returns true only when another owner was found and a workspace exists.
                    if (!WarnIfOwnedByOther((int)IDXPWorkspacePreferencesHelper.GetFileOwnership_WarningLevelOpen(preferences)))
                        AcquireFileOwnership();
                }
            }
            return result;
        }

        /// <summary>
        /// Saves through FileSave, refreshes the dates from the written file, then has the client's
        /// preview manager store a preview. The preview step runs even when FileSave returned
        /// false.
        /// </summary>
        protected virtual bool DoFileSaveImpl(string argKind)
        {
            bool result = FileSave(argKind);
            UpdateModifiedDate();
            IDocumentPreviewManager docPreviewManager = IClientHelper.GetDocumentPreviewManager(GlobalVars.Client);
		    docPreviewManager.SavePreview(this, false);
            return result;
        }

        /// <summary>
        /// Reload is unsupported unless a subclass overrides this.
        /// </summary>
        protected virtual bool SupportsReloadImpl()
        {
            return false;
        }

        protected virtual bool GetCanCloseImpl()
        {
            return true;
        }

        protected virtual int GetCountImpl()
        {
            return documentViews.Count;
        }

        protected virtual string GetFileNameImpl()
        {
            return fileName;
        }
        
        /// <summary>
        /// Returns the previous name, not the new one. Each rename broadcasts
        /// NOTIFICATION_DocumentFileNameChanged with the old name, unless either name ends in
        /// ".$$$". For example, "a.txt" to "b.txt" notifies, while "a.$$$" to "b.txt" stays silent.
        /// </summary>
        protected virtual string SetFileNameImpl(string argFileName)
        {
            string oldName = fileName;
            string result = fileName;
            fileName = argFileName;
            if (!(oldName.EndsWith(".$$$")) && !(fileName.EndsWith(".$$$")))
            {
                INotification notification;
                notification = new DocumentNotification(TNotification.NOTIFICATION_DocumentFileNameChanged, this, oldName);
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

        /// <summary>
        /// If the file exists, its last write time plus three seconds becomes fileModifiedDate as
        /// an OA date, so a write at 10:00:00 stores 10:00:03. If the file is missing, the previous
        /// value stays. In both cases docModifiedDate is reset to match, marking the document as in
        /// step with disk.
        /// </summary>
        protected virtual void UpdateModifiedDateImpl()
        {
            if (File.Exists(fileName))
            {
                DateTime fileInfo = File.GetLastWriteTime(fileName);
                fileInfo = fileInfo.AddSeconds(3);
                fileModifiedDate = fileInfo.ToOADate();
            }
            docModifiedDate = fileModifiedDate;
        }

        protected virtual IServerModule GetServerModuleImpl()
        {
            return serverModule;
        }

        /// <summary>
        /// Any index at or past the end of the list yields null instead of an exception.
        /// </summary>
        protected virtual IServerDocumentView GetViewImpl(int argIndex)
        {
            if (argIndex < documentViews.Count)
                return documentViews[argIndex];
            else
                return null;
        }
        
        /// <summary>
        /// Linear search in insertion order; the first view whose GetViewName equals the argument
        /// wins, compared case-sensitively with string equality. Null entries are skipped, and no
        /// match returns null.
        /// </summary>
        protected virtual IServerDocumentView GetViewByNameImpl(string argViewName)
        {
            for (int index = 0; index < documentViews.Count; index++)
            {
                IServerDocumentView view = documentViews[index];
                if (view != null)
                {
                    string name = view.GetViewName();
                    if (name == argViewName)
                    {
                        return view;
                    }
                }
            }
            return null;
        }
        
        protected virtual bool GetSupportsOwnSaveImpl()
        {
            return false;
        }
        
        /// <summary>
        /// Joins module name and kind with a dot; module "M" with kind "K" gives "M.K".
        /// </summary>
        protected virtual string GetContextHelpTopicNameImpl()
        {
            return serverModule.GetModuleName() + "." + GetKind();
        }
        
        protected virtual void SetFileModifiedDateImpl(double argValue)
        {
            fileModifiedDate = argValue;
        }
        
        /// <summary>
        /// Under IsMelnotroViewer, nothing is checked and false is returned. Otherwise the flag is
        /// reset and is set again only if this document holds no handle and Utils reports another
        /// owner. The warning appears unless the workspace's bulk-warning registration accepts the
        /// file. True is returned only when a workspace exists.
        /// </summary>
        protected virtual bool WarnIfOwnedByOtherImpl(TFileOwnershipWarningLevel argWarningLevel)
        {
            String ownerMachine, ownerUser;
            bool result = false;
            if (!Utils.IsMelnotroViewer())
            {
                isOwnedByOther = false;
                if (!OwnsFile() && Utils.FileOwnershipIsOwnedByOther(fileName, out ownerMachine, out ownerUser))
                {
                    isOwnedByOther = true;
                    if (GlobalVars.DXPWorkSpace != null)
                    {
                        if (!GlobalVars.DXPWorkSpace.DM_FileOwnership_BulkWarnRegister(fileName))
                        {
                            Utils.FileOwnershipWarnOwnedByOther(fileName, ownerMachine, ownerUser, argWarningLevel);
                        }
                    result = true;
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Ownership is taken only for a named file that is not already owned, with preferences
        /// present and ownership enabled. A file inside a project output directory is skipped
        /// unless ownership is also enabled there. The data handle is opened, and isOwnedByOther
        /// cleared, only when registration produced a lock handle.
        /// </summary>
        protected virtual void AcquireFileOwnershipImpl()
        {
        if (!Utils.IsMelnotroViewer()) 
        {
            if (!string.IsNullOrEmpty(fileName) && !OwnsFile())
            {
                IDXPWorkspacePreferences preferences = GlobalVars.DXPWorkspacePreferences;
                if (preferences == null)
                    return;
                if (!preferences.GetFileOwnership_Enabled())
                    return;
                if (!preferences.GetFileOwnership_EnabledOutputDirectory())
                {
                    if (IsFileInAnyProjectOutputDirectory())
                        return;
                }
                fileHandleLock = Utils.FileOwnershipRegisterAcquisition(fileName);
                if (FileHandleIsOwnedLock())
                {
                    AcquireDataFileHandle();
                    isOwnedByOther = false;
                }
            }
        }
        }

        /// <summary>
        /// Needs a workspace and preferences. The data handle is closed first, then the lock is
        /// unregistered and closed, so both end null and OwnsFile becomes false; isOwnedByOther is
        /// left as it was.
        /// </summary>
        protected virtual void ReleaseFileOwnershipImpl()
        {
        if (!Utils.IsMelnotroViewer()) 
        {
            if (GlobalVars.DXPWorkSpace != null)
            {
                IDXPWorkspacePreferences preferences = GlobalVars.DXPWorkspacePreferences;
                if (preferences == null)
                    return;
                if (OwnsFile())
                {
                    ReleaseDataFileHandle();
                    if (fileHandleLock != null)
                    {
                        Utils.FileOwnershipUnRegisterAcquisition(fileName, fileHandleLock);
                        fileHandleLock.Close();
                        fileHandleLock = null;
                    }
                }
            }
        }
        }

        /// <summary>
        /// Does nothing when no data handle is open, so repeated calls are harmless.
        /// </summary>
        protected virtual void ReleaseDataFileHandleImpl()
        {
        if (!Utils.IsMelnotroViewer())
        {
            if (fileHandleData != null)
            {
                fileHandleData.Close();
                fileHandleData = null;
            }
        }
        }

        /// <summary>
        /// Opens with OpenOrCreate, so a missing file is created empty; others get only read
        /// sharing. An open that conflicts with another process's sharing throws from the
        /// FileStream constructor. Skipped when ownership is disabled or a data handle is already
        /// open.
        /// </summary>
        protected virtual void AcquireDataFileHandleImpl()
        {
        if (!Utils.IsMelnotroViewer())
        {
            IDXPWorkspacePreferences preferences = GlobalVars.DXPWorkspacePreferences;
            if (preferences == null)
                return;
            if (preferences.GetFileOwnership_Enabled())
            {
                if (!FileHandleIsOwnedData())
                {
                    fileHandleData = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
                }
            }
        }
        }

        /// <summary>
        /// Either handle counts as ownership, so a document holding only the lock still owns the
        /// file.
        /// </summary>
        protected virtual bool OwnsFileImpl()
        {
            return FileHandleIsOwnedData() || FileHandleIsOwnedLock();
        }

        /// <summary>
        /// When someone else owns the file, a warning is shown and false is returned without
        /// saving. Otherwise the data handle is closed so FileSave can write, then reopened; the
        /// lock handle stays held throughout.
        /// </summary>
        protected virtual bool DoSafeFileSaveImpl(string argKind)
        {
            bool result = false;
            if (Utils.FileOwnershipIsOwnedByOther(fileName, out String ownerMachine, out String ownerUser)) 
            {
                IDXPWorkspacePreferences preferences = GlobalVars.DXPWorkspacePreferences;
                Utils.FileOwnershipWarnOwnedByOther(fileName, ownerMachine, ownerUser, IDXPWorkspacePreferencesHelper.GetFileOwnership_WarningLevelSave(preferences));
                return result;
            }
            ReleaseDataFileHandle();
            result = DoFileSave(argKind);
            AcquireDataFileHandle();
            return result;
        }
        
        /// <summary>
        /// Ownership is checked on the target name, not the current one. Both handles on the old
        /// file are released, the rename may broadcast a rename notification, the save runs, and
        /// ownership of the new file is then acquired even if the save failed. The save result is
        /// returned.
        /// </summary>
        protected virtual bool DoSafeChangeFileNameAndSaveImpl(string argNewFileName, string argKind)
        {
            bool result = false;
            if (Utils.FileOwnershipIsOwnedByOther(argNewFileName, out String ownerMachine, out String ownerUser)) 
            {
                Utils.FileOwnershipWarnOwnedByOther(argNewFileName, ownerMachine, ownerUser, 
                    IDXPWorkspacePreferencesHelper.GetFileOwnership_WarningLevelSave(IDXPWorkSpaceHelper.DM_Preferences(GlobalVars.DXPWorkSpace)));
                return result;
            }
            ReleaseFileOwnership();
            SetFileName(argNewFileName);
            result = DoFileSave(argKind);
            AcquireFileOwnership();
            return result;
        }
        
        protected virtual void ZoomSnippetContentsImpl()
        {
            //Nothing to do.
        }
        
        protected virtual IServerDocumentView GetSnippetViewImpl()
        {
            return null;
        }
        
        /// <summary>
        /// A snippet can be placed only when the client maps its path to this document's kind. With
        /// no client, the result is false.
        /// </summary>
        protected virtual bool CanPlaceSnippetImpl(string argSnippetPath)
        {
            bool result = false;
            if (GlobalVars.Client != null)
            {
                string kind = GlobalVars.Client.GetDocumentKindFromDocumentPath(argSnippetPath);
                string selfKind = GetKind();
                result = kind == selfKind;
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
        /// Re-evaluates ownership after a directory change and broadcasts
        /// NOTIFICATION_DocumentLockStateChanged only when the lock state really changed. With
        /// ownership enabled, a file now in an output directory (while output-directory ownership
        /// is off) is released; otherwise an unowned file nobody else holds is acquired and an
        /// acquisition message is reported. With ownership disabled, an owned file is released, or
        /// a change in the other-owner status is recorded.
        /// </summary>
        protected virtual void DocumentDirectoryChangedImpl()
        {
            IDXPWorkspacePreferences workspacePref = GlobalVars.DXPWorkspacePreferences;
            if (workspacePref == null)
                return;
            if (workspacePref.GetFileOwnership_Enabled())
            {
                if (!workspacePref.GetFileOwnership_EnabledOutputDirectory() && IsFileInAnyProjectOutputDirectory())
                {
                    if (OwnsFile())
                    {
                        ReleaseFileOwnership();
                        // The notification goes out only if the release really cleared both
                        // handles.
                        if (!OwnsFile())
                        {
                            INotification notification;
                            notification = new DocumentNotification(TNotification.NOTIFICATION_DocumentLockStateChanged, this);
                            GlobalVars.Client.BroadcastNotification(notification);
                        }
                    }
                }
                else if (!OwnsFile() && !WarnIfOwnedByOther(0))
                {
                    AcquireFileOwnership();
                    if (OwnsFile())
                    {
                        Utils.FileOwnershipReportAcquisitionMessage(fileName, Environment.MachineName, Environment.UserName);
                        INotification notification;
                        notification = new DocumentNotification(TNotification.NOTIFICATION_DocumentLockStateChanged, this);
                        GlobalVars.Client.BroadcastNotification(notification);
                    }
                }
            }
            else 
            {
                if (OwnsFile())
                {
                    ReleaseFileOwnership();
                    if (!OwnsFile())
                    {
                        INotification notification;
                        notification = new DocumentNotification(TNotification.NOTIFICATION_DocumentLockStateChanged, this);
                        GlobalVars.Client.BroadcastNotification(notification);
                    }
                }
                else if (isOwnedByOther != Utils.FileOwnershipIsOwnedByOther(fileName, out String ownerMachine, out String ownerUser))
                {
                    isOwnedByOther = !isOwnedByOther;
                    INotification notification;
                    notification = new DocumentNotification(TNotification.NOTIFICATION_DocumentLockStateChanged, this);
                    GlobalVars.Client.BroadcastNotification(notification);
                }
            }
        }
        
        protected virtual bool CanCreateSnippetImpl(IServerDocumentView argView, TSnippetCreationMode argMode, bool argContextSensitive)
        {
            //Nothing to do.
            return false;
        }
        
        protected virtual void PlaceSnippetImpl(string argSnippetAddress, IServerDocumentView argView)
        {
            //Nothing to do.
        }
        
        /// <summary>
        /// Views are called in list order. No null check is needed because AddViewImpl is the only
        /// place entries are added, and it filters out nulls.
        /// </summary>
        protected virtual void NotifyViewsImpl(INotification argNotification)
        {
            for (int i = 0; i < documentViews.Count; i++)
            {
                IServerDocumentView view = documentViews[i];
                view.ReceiveNotification(argNotification);
            }
        }

        /// <summary>
        /// Returns false unless a subclass overrides it, so a base document's load reports failure.
        /// </summary>
        protected virtual bool FileLoad()
        {
            return false;
        }
        
        protected virtual void AddViewImpl(IServerDocumentView argView)
        {
            if (argView != null)
                documentViews.Add(argView);         
        }
        
        /// <summary>
        /// Returns false unless a subclass overrides it, so a base document's save reports failure.
        /// </summary>
        protected virtual bool FileSave(string argKind)
        {
            return false;
        }
        
        /// <summary>
        /// Acts only on a real change, so repeating the current value neither broadcasts nor
        /// touches the date. On a change, it broadcasts a dirty-changed notification and stamps
        /// docModifiedDate with now plus three seconds, the same margin used for file dates.
        /// </summary>
        protected virtual void SetModifiedImpl(bool argValue)
        {
            if (isModified != argValue)
            {
                isModified = argValue;
                ModifiedChanged();
                DateTime currentTime = DateTime.Now;
                docModifiedDate = currentTime.AddSeconds(3).ToOADate();
            }
        }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            // Adds "ServerDocument" to whatever services the base class reports.
            return base.SupportsServiceImpl(argServiceName) || (argServiceName == "ServerDocument");
        }

        private void ModifiedChanged()
        {
            INotification notification;
            notification = new DocumentNotification(TNotification.NOTIFICATION_DocumentDirtyChanged, this);
            GlobalVars.Client.BroadcastNotification(notification);
        }
        
        private bool FileHandleIsOwnedData()
        {
            return fileHandleData != null;
        }
        
        private bool FileHandleIsOwnedLock()
        {
            return fileHandleLock != null;
        }
        
        /// <summary>
        /// Walks every project except the free-documents project. For a project with a path, an
        /// empty output path falls back to the project path, and projects whose output path equals
        /// their project path are skipped. A file whose full path equals a project path stops the
        /// search with false. A stored file name that begins with an output path sets true while
        /// the loop continues, so "C:\P\Out\x.txt" under output "C:\P\Out\" gives true.
        /// </summary>
        private bool IsFileInAnyProjectOutputDirectory()
        {
            bool result = false; 
            if (GlobalVars.DXPWorkSpace == null)
                return result;
            IDXPProject freeProject = IDXPWorkSpaceHelper.DM_FreeDocumentsProject(GlobalVars.DXPWorkSpace);
            for (int index = 0; index < GlobalVars.DXPWorkSpace.DM_ProjectCount(); index++)
            {
                IDXPProject project = IDXPWorkSpaceHelper.DM_Projects(GlobalVars.DXPWorkSpace, index);
                if (project != freeProject)
                {
                    String projectPath = Path.GetFullPath(project.DM_ProjectFullPath());
                    if (projectPath != "")
                    {
                        String outputPath = project.DM_GetOutputPath();
                        if (outputPath == "")
                        {
                            outputPath = projectPath;
                        }
                        projectPath = Utils.AddSlash(projectPath, '\\');
                        outputPath = Utils.AddSlash(outputPath, '\\');
                        String fileAbsolutePath = Utils.AddSlash(Path.GetFullPath(fileName), '\\');
                        if (projectPath != outputPath)
                        {
                            if (projectPath == fileAbsolutePath)
                            {
                                result = false;
                                return result;
                            }                           
                            if (fileName.IndexOf(outputPath) == 0)
                            {
                                result = true;
                            }
                        }
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Returns the Win32 FILE_SHARE_READ value 1, matching the FileShare.Read sharing used for
        /// the data handle.
        /// </summary>
        private uint GetFileShareMode()
        {
            uint FILE_SHARE_READ = 0x00000001;
            return FILE_SHARE_READ;
        }
    }
}
