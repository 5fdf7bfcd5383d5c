/*
 * Serves as a base COM-visible server document whose dispatch methods mostly forward to protected
 * virtual Impl methods that subclasses override. Private fields hold the defaults: views, file
 * name, kind, the modified, shown and closing flags, and two dates. File ownership rests on two
 * FileStream handles: a lock stream returned by Utils when acquisition is registered, and a
 * read-only data stream on the document file. OwnsFile is true while either handle is open. Load,
 * save, rename and directory-change paths release or acquire these handles around the file work,
 * and state changes are broadcast through GlobalVars.Client as DocumentNotification objects.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using Melnotro.SDK;

namespace DXP
{
    // This is a class describing the functionality of the server document.
    // It holds the document's views, file name, kind and modified state,
    // and manages file ownership of the document file.
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class ServerDocument : SupportService, IServerDocument, IServerDocument2
    {
        #region "Constructors"
        /// <summary>
        /// Only stores the arguments. The file is not opened or owned until DoFileLoad or
        /// AcquireFileOwnership runs, and openDocumentId has already been set by its field
        /// initializer.
        /// </summary>
        public ServerDocument(IServerModule argServerModule, string argKind, string argFileName)
        {
            fileName = argFileName;
            kind = argKind;
            serverModule = argServerModule;
        }
        #endregion

        #region "IServerDocument implementation"
        /// <summary>
        /// Views arrive from COM as object. Anything that is not an IServerDocumentView becomes
        /// null through the cast, and AddViewImpl then ignores it.
        /// </summary>
        [DispId(72), EditorBrowsable(EditorBrowsableState.Never)]
        public void AddView(object argView)
        {
            AddViewImpl(argView as IServerDocumentView);
        }

        /// <summary>
        /// Goes through SetModifiedImpl, which broadcasts and moves the document date only when the
        /// flag actually changes.
        /// </summary>
        [DispId(73), EditorBrowsable(EditorBrowsableState.Never)]
        public void SetModified(bool argValue)
        {
            SetModifiedImpl(argValue);
        }

        [DispId(74), EditorBrowsable(EditorBrowsableState.Never)]
        public void SetIsShown(bool argValue)
        {
            SetIsShownImpl(argValue);
        }

        [DispId(75), EditorBrowsable(EditorBrowsableState.Never)]
        public void SetBeingClosed(bool argValue)
        {
            SetBeingClosedImpl(argValue);
        }

        [DispId(76), EditorBrowsable(EditorBrowsableState.Never)]
        public void Focus()
        {
            FocusImpl();
        }

        /// <summary>
        /// The load path also refreshes the file date and may acquire ownership. FileLoad itself is
        /// the part a subclass overrides.
        /// </summary>
        [DispId(77), EditorBrowsable(EditorBrowsableState.Never)]
        public bool DoFileLoad()
        {
            return DoFileLoadImpl();
        }

        /// <summary>
        /// A plain save with no ownership check. DoSafeFileSave wraps this same call with an
        /// ownership check and a release of the data handle.
        /// </summary>
        [DispId(78), EditorBrowsable(EditorBrowsableState.Never)]
        public bool DoFileSave(string argKind)
        {
            return DoFileSaveImpl(argKind);
        }

        [DispId(79), EditorBrowsable(EditorBrowsableState.Never)]
        public bool SupportsReload()
        {
            return SupportsReloadImpl();
        }

        [DispId(80), EditorBrowsable(EditorBrowsableState.Never)]
        public bool GetCanClose()
        {
            return GetCanCloseImpl();
        }

        [DispId(81), EditorBrowsable(EditorBrowsableState.Never)]
        public int GetCount()
        {
            return GetCountImpl();
        }

        [DispId(82), EditorBrowsable(EditorBrowsableState.Never)]
        public string GetFileName()
        {
            return GetFileNameImpl();
        }

        [DispId(83), EditorBrowsable(EditorBrowsableState.Never)]
        public string SetFileName(string argFileName)
        {
            return SetFileNameImpl(argFileName);
        }

        [DispId(84), EditorBrowsable(EditorBrowsableState.Never)]
        public string GetKind()
        {
            return GetKindImpl();
        }

        [DispId(85), EditorBrowsable(EditorBrowsableState.Never)]
        public bool GetModified()
        {
            return GetModifiedImpl();
        }

        [DispId(86), EditorBrowsable(EditorBrowsableState.Never)]
        public bool GetIsShown()
        {
            return GetIsShownImpl();
        }

        [DispId(87), EditorBrowsable(EditorBrowsableState.Never)]
        public bool GetBeingClosed()
        {
            return GetBeingClosedImpl();
        }

        /// <summary>
        /// Returns a local-time OLE Automation date written by UpdateModifiedDateImpl or
        /// SetFileModifiedDate. It is 0 until one of them sets it.
        /// </summary>
        [DispId(88), EditorBrowsable(EditorBrowsableState.Never)]
        public double GetFileModifiedDate()
        {
            return GetFileModifiedDateImpl();
        }

        [DispId(89), EditorBrowsable(EditorBrowsableState.Never)]
        public void UpdateModifiedDate()
        {
            UpdateModifiedDateImpl();
        }

        [DispId(90), EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_GetServerModule()
        {
            return GetServerModuleImpl();
        }

        /// <summary>
        /// An index equal to or above the view count returns null instead of throwing.
        /// </summary>
        [DispId(91), EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_GetView(int argIndex)
        {
            return GetViewImpl(argIndex);
        }

        /// <summary>
        /// Matches view names with ordinal, case-sensitive equality.
        /// </summary>
        [DispId(92), EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_GetViewByName(string argViewName)
        {
            return GetViewByNameImpl(argViewName);
        }

        /// <summary>
        /// An argument that is not an INotification becomes null and is still passed to every view.
        /// </summary>
        [DispId(93), EditorBrowsable(EditorBrowsableState.Never)]
        public void NotifyViews(object argNotification)
        {
            NotifyViewsImpl(argNotification as INotification);
        }

        [DispId(94), EditorBrowsable(EditorBrowsableState.Never)]
        public bool GetSupportsOwnSave()
        {
            return GetSupportsOwnSaveImpl();
        }

        [DispId(95), EditorBrowsable(EditorBrowsableState.Never)]
        public string GetContextHelpTopicName()
        {
            return GetContextHelpTopicNameImpl();
        }

        [DispId(96), EditorBrowsable(EditorBrowsableState.Never)]
        public void SetFileModifiedDate(double argValue)
        {
            SetFileModifiedDateImpl(argValue);
        }

        /// <summary>
        /// The integer is cast straight to TFileOwnershipWarningLevel. DocumentDirectoryChangedImpl
        /// calls this with 0.
        /// </summary>
        [DispId(97), EditorBrowsable(EditorBrowsableState.Never)]
        public bool WarnIfOwnedByOther(int argWarningLevel)
        {
            return WarnIfOwnedByOtherImpl((TFileOwnershipWarningLevel)argWarningLevel);
        }

        [DispId(98), EditorBrowsable(EditorBrowsableState.Never)]
        public void AcquireFileOwnership()
        {
            AcquireFileOwnershipImpl();
        }

        [DispId(99), EditorBrowsable(EditorBrowsableState.Never)]
        public void ReleaseFileOwnership()
        {
            ReleaseFileOwnershipImpl();
        }

        [DispId(100), EditorBrowsable(EditorBrowsableState.Never)]
        public void ReleaseDataFileHandle()
        {
            ReleaseDataFileHandleImpl();
        }

        [DispId(101), EditorBrowsable(EditorBrowsableState.Never)]
        public void AcquireDataFileHandle()
        {
            AcquireDataFileHandleImpl();
        }

        [DispId(102), EditorBrowsable(EditorBrowsableState.Never)]
        public bool OwnsFile()
        {
            return OwnsFileImpl();
        }

        [DispId(103), EditorBrowsable(EditorBrowsableState.Never)]
        public bool DoSafeFileSave(string argKind)
        {
            return DoSafeFileSaveImpl(argKind);
        }

        [DispId(104), EditorBrowsable(EditorBrowsableState.Never)]
        public bool DoSafeChangeFileNameAndSave(string argNewFileName, string argKind)
        {
            return DoSafeChangeFileNameAndSaveImpl(argNewFileName, argKind);
        }

        /// <summary>
        /// argMode is cast to TSnippetCreationMode. argView becomes null when the object is not a
        /// view.
        /// </summary>
        [DispId(105), EditorBrowsable(EditorBrowsableState.Never)]
        public bool CreateSnippetFile(object argView, string argSnippetFilePath, int argMode, bool argContextSensitive)
        {
            return CreateSnippetFileImpl(argView as IServerDocumentView, argSnippetFilePath, (TSnippetCreationMode)argMode, argContextSensitive);
        }

        [DispId(106), EditorBrowsable(EditorBrowsableState.Never)]
        public void ZoomSnippetContents()
        {
            ZoomSnippetContentsImpl();
        }

        [DispId(107), EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_GetSnippetView()
        {
            return GetSnippetViewImpl();
        }

        [DispId(108), EditorBrowsable(EditorBrowsableState.Never)]
        public void PlaceSnippet(string argSnippetAddress, object argView)
        {
            PlaceSnippetImpl(argSnippetAddress, argView as IServerDocumentView);
        }

        [DispId(109), EditorBrowsable(EditorBrowsableState.Never)]
        public bool CanPlaceSnippet(string argSnippetPath)
        {
            return CanPlaceSnippetImpl(argSnippetPath);
        }

        [DispId(110), EditorBrowsable(EditorBrowsableState.Never)]
        public bool CanCreateSnippet(object argView, int argMode, bool argContextSensitive)
        {
            return CanCreateSnippetImpl(argView as IServerDocumentView, (TSnippetCreationMode)argMode, argContextSensitive);
        }

        [DispId(111), EditorBrowsable(EditorBrowsableState.Never)]
        public void DocumentDirectoryChanged()
        {
            DocumentDirectoryChangedImpl();
        }

        [DispId(112), EditorBrowsable(EditorBrowsableState.Never)]
        public double GetDocumentModifiedDate()
        {
            return GetDocumentModifiedDateImpl();
        }

        /// <summary>
        /// The id is a GUID string created once per instance, so two document objects for the same
        /// file get different ids.
        /// </summary>
        [DispId(4749)]
        public string GetOpenDocumentId()
        {
            return GetOpenDocumentIdImpl();
        }

        /// <summary>
        /// List removal drops only the first matching reference. A view that is not in the list is
        /// ignored.
        /// </summary>
        public void RemoveView(object argView)
        {
            RemoveViewImpl(argView as IServerDocumentView);
        }

        // Method that gets Document Display Name
        [DispId(4802)]
        public string GetDisplayName()
        {
            // Returns null until SetDisplayName is first called.
            return displayName;
        }

        // Method that sets Document display name and broadcasts the change.
        [DispId(4803)]
        public void SetDisplayName(string argValue)
        {
            // string.Equals compares ordinally and treats two nulls as equal, so setting the same
            // name again broadcasts nothing.
            if (string.Equals(displayName, argValue))
            {
                return;
            }
            displayName = argValue;
            // The notification carries the current file name, not the previous display name.
            INotification notification = new DocumentNotification(37, this, this.GetFileName());
            GlobalVars.Client.BroadcastNotification(notification);
        }
        #endregion

        #region "Virtual methods"
        // Set Window is shown
        protected virtual void SetIsShownImpl(bool argValue)
        {
            isShown = argValue;
        }

        // Set Being closed state
        protected virtual void SetBeingClosedImpl(bool argValue)
        {
            isBeingClosed = argValue;
        }

        // Set document FOCUS
        protected virtual void FocusImpl()
        {
        }

        // Open a document
        // After a successful load, file ownership is acquired unless another user owns the file.
        protected virtual bool DoFileLoadImpl()
        {
            // Runs the Utils cleanup for this file name before anything else, so the ownership
            // check further down sees its result.
            Utils.FileOwnershipCleanDanglingOwnershipFile(fileName);

            // The base FileLoad returns false. Ownership is therefore acquired only when a
            // subclass overrides it and reports success.
            bool result = FileLoad();

            // The file date is refreshed even when loading failed.
            UpdateModifiedDate();

            if (result)
            {
                IDXPWorkspacePreferences pref = GlobalVars.DXPWorkspacePreferences;
                if (pref != null)
                {
                    // Ownership is acquired only when workspace preferences exist and no other
                    // owner is reported. If another user owns the file, the document stays loaded
                    // but unowned.
                    if (!WarnIfOwnedByOther((int)IDXPWorkspacePreferencesHelper.GetFileOwnership_WarningLevelOpen(pref)))
                    {
                        AcquireFileOwnership();
                    }
                }
            }

            return result;
        }

        // Save a document to disk
        protected virtual bool DoFileSaveImpl(string argKind)
        {
            // The base FileSave returns false. The date refresh and preview save below run
            // whatever the result.
            bool result = FileSave(argKind);

            UpdateModifiedDate();

            IDocumentPreviewManager previewMgr = IClientHelper.GetDocumentPreviewManager(GlobalVars.Client);
            previewMgr.SavePreview(this, false);

            return result;
        }

        // Determine reload (always returns false)
        protected virtual bool SupportsReloadImpl()
        {
            return false;
        }

        // Determine if document can close
        protected virtual bool GetCanCloseImpl()
        {
            return true;
        }

        // Number of views for the document
        protected virtual int GetCountImpl()
        {
            return documentViews.Count;
        }

        // Get the file name
        protected virtual string GetFileNameImpl()
        {
            return fileName;
        }

        // Set the file name
        // Returns the old file name, before the new file name was set.
        protected virtual string SetFileNameImpl(string argFileName)
        {
            // returnValue and oldFileName both hold the previous name. The first is returned to
            // the caller, and the second goes into the notification.
            string returnValue = fileName;
            string oldFileName = fileName;
            fileName = argFileName;

            // notify  generic server, that document filename has chanched.
            if (!oldFileName.EndsWith(".$$$") && !fileName.EndsWith(".$$$"))
            {
                // Don't notify when the change is from a temporary filename.
                INotification notification = new DocumentNotification(4, this, oldFileName);
                // The notification carries the old name while the document already reports the new
                // one. For example, renaming a.txt to b.txt broadcasts with a.txt, but renaming
                // a.$$$ to b.txt, or b.txt to b.$$$, broadcasts nothing.
                GlobalVars.Client.BroadcastNotification(notification);
            }
            return returnValue;
        }


        // Get the document kind
        protected virtual string GetKindImpl()
        {
            return kind;
        }

        // Get Modified state
        protected virtual bool GetModifiedImpl()
        {
            return isModified;
        }

        // Get Window is shown yet?
        protected virtual bool GetIsShownImpl()
        {
            return isShown;
        }

        // Get Being closed state
        protected virtual bool GetBeingClosedImpl()
        {
            return isBeingClosed;
        }

        // Date document was saved to disk
        protected virtual double GetFileModifiedDateImpl()
        {
            return fileModifiedDate;
        }

        // Date and time this document file was modified
        // This is to be the disk file modified time
        protected virtual void UpdateModifiedDateImpl()
        {
            // When the file does not exist, fileModifiedDate keeps its previous value and
            // docModifiedDate is still reset to it below.
            if (File.Exists(fileName))
            {
                // Filename is set and file exists
                // Convert the GetLastWriteTime from GMT to local, so date is stored as local.
                DateTime utc = DateTime.Now;
                // diff is the local UTC offset at the current moment, not at the file's write
                // time. At UTC+2, a 10:00 UTC write time becomes 12:00 before it is converted to
                // an OLE Automation date.
                TimeSpan diff = utc - utc.ToUniversalTime();
                fileModifiedDate = (File.GetLastWriteTimeUtc(fileName) + (diff)).ToOADate();
            }

            // Load and save both end here, so they reset the document date to the file date,
            // replacing the value set by SetModifiedImpl.
            docModifiedDate = fileModifiedDate;
        }

        // Returns the module that created the server document
        protected virtual IServerModule GetServerModuleImpl()
        {
            return serverModule;
        }


        // Returns the server document view at index argIndex
        protected virtual IServerDocumentView GetViewImpl(int argIndex)
        {
            if (argIndex < documentViews.Count)
            {
                return documentViews[argIndex];
            }
            return null;
        }

        // Returns the named server document view
        protected virtual IServerDocumentView GetViewByNameImpl(string argViewName)
        {
            for (int i = 0; i < documentViews.Count; i++)
            {
                var view = documentViews[i];
                // Null entries are skipped. The first view with an equal name wins, so later views
                // with the same name are never returned.
                if (view != null && view.GetViewName() == argViewName)
                {
                    return view;
                }
            }

            return null;
        }

        // Does this document maintain its own save, including updating original file date.
        protected virtual bool GetSupportsOwnSaveImpl()
        {
            return false;
        }

        // Context help topic name for this document kind.
        protected virtual string GetContextHelpTopicNameImpl()
        {
            // Joins the module name from the constructor's module with the kind, for example ModA
            // and KIND give ModA.KIND.
            return serverModule.GetModuleName() + "." + GetKind();
        }

        // After a server has saved its self, the file time is changed.
        // So, the server must tell its self that its file should be modified date.
        protected virtual void SetFileModifiedDateImpl(double argValue)
        {
            // Unlike UpdateModifiedDateImpl, this leaves docModifiedDate unchanged.
            fileModifiedDate = argValue;
        }

        /// <summary>
        /// Returns true only outside viewer mode, when this document holds no handle, Utils reports
        /// another owner and a workspace exists. In viewer mode nothing is checked, false is
        /// returned and isOwnedByOther keeps its old value.
        /// </summary>
        protected virtual bool WarnIfOwnedByOtherImpl(TFileOwnershipWarningLevel argWarningLevel)
        {
            string fileOwner;
            string fileMachine;

            bool result = false;
            if (!Utils.IsMelnotroViewer())
            {
                // The cached flag is cleared on every check and set again only when another owner
                // is found. This happens even when no workspace exists, in which case false is
                // still returned.
                isOwnedByOther = false;
                if (!OwnsFile())
                {
                    if (Utils.FileOwnershipIsOwnedByOther(fileName, out fileOwner, out fileMachine))
                    {
                        isOwnedByOther = true;
                        if (GlobalVars.DXPWorkSpace != null)
                        {
                            // When the workspace's bulk-warning register returns true for this
                            // file, the per-file warning is not shown, but the result is still
                            // true.
                            if (!GlobalVars.DXPWorkSpace.DM_FileOwnership_BulkWarnRegister(fileName))
                            {
                                Utils.FileOwnershipWarnOwnedByOther(fileName, fileOwner, fileMachine, argWarningLevel);
                            }
                            result = true;
                        }
                    }
                }

            }
            return result;
        }

        /// <summary>
        /// Each early return below leaves both handles as they were. Nothing is acquired in viewer
        /// mode, without a file name, without preferences, or when ownership is switched off.
        /// </summary>
        protected virtual void AcquireFileOwnershipImpl()
        {
            if (!Utils.IsMelnotroViewer())
            {
                if (string.IsNullOrEmpty(fileName) || OwnsFile())
                {
                    //'No filename or already acquired
                    return;
                }

                IDXPWorkspacePreferences pref = GlobalVars.DXPWorkspacePreferences;
                if (pref == null)
                {
                    return;
                }

                if (!pref.GetFileOwnership_Enabled())
                {
                    //'Disabled, nothing to acquire
                    return;
                }

                // The preference is tested first, so the project scan runs only when
                // output-directory ownership is switched off.
                if (!pref.GetFileOwnership_EnabledOutputDirectory() && IsFileInAnyProjectOutputDirectory())
                {
                    //'Output-directory files are not tracked.
                    return;
                }

                // Registration through Utils yields the lock stream. If it returns null, no data
                // handle is opened and isOwnedByOther keeps its value.
                fileHandleLock = Utils.FileOwnershipRegisterAcquisition(fileName);
                if (FileHandleIsOwnedLock())
                {
                    // The data handle opens only if the file exists. The lock stream alone is
                    // still enough for OwnsFile to report true.
                    AcquireDataFileHandle();
                    isOwnedByOther = false;
                }
            }
        }

        /// <summary>
        /// Release order is the data handle first, then unregistering and closing the lock stream.
        /// In viewer mode, or without a workspace or preferences, this returns at once and both
        /// handles stay open.
        /// </summary>
        protected virtual void ReleaseFileOwnershipImpl()
        {
            if (!Utils.IsMelnotroViewer())
            {
                if (GlobalVars.DXPWorkSpace == null)
                {
                    return;
                }
                if (GlobalVars.DXPWorkspacePreferences == null)
                {
                    return;
                }

                // OwnsFile is true if either handle is set, so a document holding only one handle
                // still releases it here.
                if (!OwnsFile())
                {
                    return;
                }

                ReleaseDataFileHandle();

                if (fileHandleLock != null)
                {
                    // The lock stream is handed to Utils for unregistering before it is closed and
                    // cleared.
                    Utils.FileOwnershipUnRegisterAcquisition(fileName, fileHandleLock);
                    fileHandleLock.Close();
                    fileHandleLock = null;
                }
            }
        }

        protected virtual void ReleaseDataFileHandleImpl()
        {
            if (!Utils.IsMelnotroViewer())
            {
                // Closing and then clearing the field makes a second call do nothing, and lets
                // OwnsFile stop counting this handle.
                if (fileHandleData != null)
                {
                    fileHandleData.Close();
                    fileHandleData = null;
                }
            }
        }

        /// <summary>
        /// Opens the data handle only outside viewer mode, with preferences present and ownership
        /// enabled, when no data handle is open yet and the file exists.
        /// </summary>
        protected virtual void AcquireDataFileHandleImpl()
        {
            if (!Utils.IsMelnotroViewer())
            {
                IDXPWorkspacePreferences pref = GlobalVars.DXPWorkspacePreferences;
                if (pref == null)
                {
                    return;
                }
                if (pref.GetFileOwnership_Enabled())
                {
                    if (!FileHandleIsOwnedData() && File.Exists(fileName))
                    {
                        // FileShare.Read lets other opens read the file while this handle is held,
                        // but fails any open for writing.
                        fileHandleData = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, GetFileShareMode());
                    }
                }
            }
        }

        /// <summary>
        /// The lock stream alone counts as ownership, so a file that had no data handle opened is
        /// still owned.
        /// </summary>
        protected virtual bool OwnsFileImpl()
        {
            return FileHandleIsOwnedData() || FileHandleIsOwnedLock();
        }

        /// <summary>
        /// Releases the data handle so the save can write the file, then reopens it whatever the
        /// save result. The lock stream stays held throughout.
        /// </summary>
        protected virtual bool DoSafeFileSaveImpl(string argKind)
        {
            string fileOwner;
            string fileMachine;

            bool result = false;
            // Only Utils decides whether another owner exists. The check runs even when this
            // document already holds the handles.
            if (Utils.FileOwnershipIsOwnedByOther(fileName, out fileOwner, out fileMachine))
            {
                // File-ownership is enabled and other user owns the file - warn and skip save-data.
                IDXPWorkspacePreferences pref = GlobalVars.DXPWorkspacePreferences;
                Utils.FileOwnershipWarnOwnedByOther(fileName, fileOwner, fileMachine, IDXPWorkspacePreferencesHelper.GetFileOwnership_WarningLevelSave(pref));
                return result;
            }

            ReleaseDataFileHandle();
            // Calls the public DoFileSave, so an overriding DoFileSaveImpl runs, including the
            // date refresh and preview save.
            result = DoFileSave(argKind);
            AcquireDataFileHandle();

            return result;
        }

        /// <summary>
        /// Ownership is checked on the new path. If it is free, the old file is released, the name
        /// is changed, the file is saved and ownership is acquired under the new name.
        /// </summary>
        protected virtual bool DoSafeChangeFileNameAndSaveImpl(string argNewFileName, string argKind)
        {
            string fileOwner;
            string fileMachine;

            bool result = false;
            if (Utils.FileOwnershipIsOwnedByOther(argNewFileName, out fileOwner, out fileMachine))
            {
                // File-ownership is enabled and other user owns the file - warn and skip save-data.
                Utils.FileOwnershipWarnOwnedByOther(
                    argNewFileName,
                    fileOwner,
                    fileMachine,
                    IDXPWorkspacePreferencesHelper.GetFileOwnership_WarningLevelSave(IDXPWorkSpaceHelper.DM_Preferences(GlobalVars.DXPWorkSpace))
                );
                return result;
            }

            ReleaseFileOwnership();
            // SetFileName broadcasts the rename unless either name ends with .$$$, and it does so
            // before the save runs.
            SetFileName(argNewFileName);
            result = DoFileSave(argKind);
            // Acquisition runs whatever the save result.
            AcquireFileOwnership();

            return result;
        }

        /// <summary>
        /// Zooms to the snippet contents. Does nothing by default.
        /// </summary>
        protected virtual void ZoomSnippetContentsImpl()
        {
        }

        /// <summary>
        /// Returns the view of the snippet. Returns null by default.
        /// </summary>
        protected virtual IServerDocumentView GetSnippetViewImpl()
        {
            return null;
        }

        /// <summary>
        /// A snippet can be placed when its document kind equals the kind of this document.
        /// </summary>
        /// <param name="argSnippetPath"></param>
        protected virtual bool CanPlaceSnippetImpl(string argSnippetPath)
        {
            bool result = false;
            // Kinds are compared with ordinal equality, so kinds differing only in case do not
            // match. The result is false when no client exists.
            if (GlobalVars.Client != null)
            {
                string docKind = GlobalVars.Client.GetDocumentKindFromDocumentPath(argSnippetPath);
                string kind = GetKind();
                result = docKind == kind;
            }
            return result;
        }

        /// <summary>
        /// Returns this document's modified date time.
        /// </summary>
        protected virtual double GetDocumentModifiedDateImpl()
        {
            return docModifiedDate;
        }

        /// <summary>
        /// Returns unique document ID assigned during server document instantiation.
        /// </summary>
        protected string GetOpenDocumentIdImpl()
        {
            return openDocumentId;
        }

        /// <summary>
        /// Creates a snippet file from the given view. Returns false by default.
        /// </summary>
        /// <param name="argView">The document view</param>
        /// <param name="argSnippetFilePath">The path of the snippet file to create</param>
        /// <param name="argMode">The snippet creation mode</param>
        /// <param name="argContextSensitive">True, if the creation is context sensitive. False otherwise</param> 
        protected virtual bool CreateSnippetFileImpl(IServerDocumentView argView, string argSnippetFilePath, TSnippetCreationMode argMode, bool argContextSensitive)
        {
            return false;
        }

        /// <summary>
        /// Re-evaluates ownership after the document's directory changes. With ownership enabled, a
        /// file in an output directory that may not be owned is released, and otherwise the file is
        /// acquired if free. With ownership disabled, held handles are released, or else the cached
        /// other-owner flag is refreshed. Each case broadcasts code 300 only when its resulting
        /// state actually changed.
        /// </summary>
        protected virtual void DocumentDirectoryChangedImpl()
        {
            IDXPWorkspacePreferences pref = GlobalVars.DXPWorkspacePreferences;
            if (pref == null)
            {
                return;
            }

            if (pref.GetFileOwnership_Enabled())
            {
                if (!pref.GetFileOwnership_EnabledOutputDirectory() && IsFileInAnyProjectOutputDirectory())
                {
                    if (OwnsFile())
                    {
                        //not writing to output files, so release all (service may have been started).
                        ReleaseFileOwnership();
                        // OwnsFile is checked again because ReleaseFileOwnership returns early,
                        // keeping the handles, when the workspace or preferences are missing.
                        if (!OwnsFile())
                        {
                            // Released, so re-bind the display to the unlocked usercontrol.
                            INotification notification = new DocumentNotification(300, this);
                            GlobalVars.Client.BroadcastNotification(notification);
                        }
                    }
                }
                else
                {
                    // Passes warning level 0. Any warning is shown inside that call, and
                    // acquisition follows only when it returns false.
                    if (!OwnsFile() && !WarnIfOwnedByOther(0))
                    {
                        //can save to output file, so acquire
                        AcquireFileOwnership();
                        // AcquireFileOwnership can finish without a lock stream, for example when
                        // Utils returns none, so the result is checked before reporting and
                        // broadcasting.
                        if (OwnsFile())
                        {
                            // The acquisition is reported with the local machine and user names
                            // from Environment.
                            Utils.FileOwnershipReportAcquisitionMessage(fileName, Environment.MachineName, Environment.UserName);

                            // Acquired, so re-bind the display to the unlocked usercontrol.
                            INotification notification = new DocumentNotification(300, this);
                            GlobalVars.Client.BroadcastNotification(notification);
                        }
                    }
                }
            }
            else
            {
                if (OwnsFile())
                {
                    //file-ownership is disabled, release
                    ReleaseFileOwnership();
                    // Checked again for the same reason as in the output-directory case above.
                    if (!OwnsFile())
                    {
                        INotification notification = new DocumentNotification(300, this);
                        GlobalVars.Client.BroadcastNotification(notification);
                    }
                }
                else
                {
                    string otherUser;
                    string otherMach;
                    //Check if the file is now owned by other
                    if (isOwnedByOther != Utils.FileOwnershipIsOwnedByOther(fileName, out otherUser, out otherMach))
                    {
                        // Flips the cached flag to match the new result. For example, if the cache
                        // is false and Utils now reports an owner, the flag becomes true and one
                        // notification is sent; a later call in the same state sends nothing.
                        isOwnedByOther = !isOwnedByOther;
                        // To re-bind the display to the "owned by other" usercontrol.
                        INotification notification = new DocumentNotification(300, this);
                        GlobalVars.Client.BroadcastNotification(notification);
                    }
                }
            }
        }

        /// <summary>
        /// Determines if snippet can be created. Returns false by default.
        /// </summary>
        /// <param name="argView"></param>
        /// <param name="argMode"></param>
        /// <param name="argContextSensitive"></param>
        protected virtual bool CanCreateSnippetImpl(IServerDocumentView argView, TSnippetCreationMode argMode, bool argContextSensitive)
        {
            return false;
        }

        /// <summary>
        /// Places a snippet in the given view. Does nothing by default.
        /// </summary>
        /// <param name="argSnippetAddress"></param>
        /// <param name="argView"></param>
        protected virtual void PlaceSnippetImpl(string argSnippetAddress, IServerDocumentView argView)
        {
        }

        // Send a notification to all the views of this document
        protected virtual void NotifyViewsImpl(INotification argNotification)
        {
            // Each view receives the same notification object, in the order the views were added.
            for (int i = 0; i < documentViews.Count; i++)
            {
                documentViews[i].ReceiveNotification(argNotification);
            }
        }

        // Open a file
        virtual protected bool FileLoad()
        {
            // Subclasses override this to read the file. The base version reports failure, which
            // makes DoFileLoadImpl skip acquiring ownership.
            return false;
        }

        // Add a view
        virtual protected void AddViewImpl(IServerDocumentView argView)
        {
            // Null views are dropped. The same view added twice is stored twice and counted twice
            // by GetCount.
            if (argView != null)
            {
                documentViews.Add(argView);
            }
        }

        // Remove a view
        virtual protected void RemoveViewImpl(IServerDocumentView argView)
        {
            if (argView != null)
            {
                // Only the first occurrence of a view added twice is removed.
                documentViews.Remove(argView);
            }
        }

        // Save a file
        protected virtual bool FileSave(string argKind)
        {
            // The base version reports failure. DoFileSaveImpl still refreshes the date and saves
            // the preview after it.
            return false;
        }

        // Flag the document as modified or not
        protected virtual void SetModifiedImpl(bool argValue)
        {
            // Setting the flag to its current value does nothing, so no broadcast is sent and
            // docModifiedDate is not moved.
            if (isModified != argValue)
            {
                this.isModified = argValue;
                ModifiedChanged();

                // The date comes from the local clock and is stored as an OLE Automation date, so
                // a change at 12:00:00 stores 12:00:03. The next UpdateModifiedDateImpl overwrites
                // it with the file date.
                DateTime utc = DateTime.Now;
                // Set the document modified date 3 seconds ahead.
                docModifiedDate = utc.AddSeconds(3).ToOADate();
            }
        }
        #endregion

        #region "SupportService implementation"
        protected override bool SupportsServiceImpl(string argServiceName)
        {
            // Answers both ServerDocument and ServerDocument2 in addition to every name the base
            // accepts.
            return base.SupportsServiceImpl(argServiceName) || argServiceName == "ServerDocument" || argServiceName == "ServerDocument2";
        }
        #endregion "SupportService implementation"

        #region "Private stuff"
        private void ModifiedChanged()
        {
            // Called only on a real change of the modified flag. It broadcasts code 11 with this
            // document through GlobalVars.Client.
            INotification notification = new DocumentNotification(11, this);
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
        /// Scans every project except the free-documents project. It returns false at once when the
        /// file's full path with a trailing backslash equals a project's full path with one.
        /// Otherwise it sets true when the file name starts with a project's output path, and a
        /// later project can still return false.
        /// </summary>
        private bool IsFileInAnyProjectOutputDirectory()
        {
            bool result = false;
            if (GlobalVars.DXPWorkSpace == null)
            {
                return result;
            }
            // The free-documents project is fetched once so that it can be skipped in the loop by
            // reference comparison.
            IDXPProject freeDocProject = IDXPWorkSpaceHelper.DM_FreeDocumentsProject(GlobalVars.DXPWorkSpace);

            for (int i = 0; i < GlobalVars.DXPWorkSpace.DM_ProjectCount(); i++)
            {
                IDXPProject project = IDXPWorkSpaceHelper.DM_Projects(GlobalVars.DXPWorkSpace, i);

                if (project != freeDocProject)
                {
                    string projectDir = Path.GetFullPath(project.DM_ProjectFullPath());
                    if (projectDir != string.Empty)
                    {
                        string outputPath = project.DM_GetOutputPath();
                        if (outputPath == string.Empty) //'No Output Directory
                        {
                            // With no output directory, outputPath equals projectDir, so the
                            // inequality check below skips this project.
                            outputPath = projectDir;
                        }
                        projectDir = Utils.AddSlash(projectDir, '\\');
                        outputPath = Utils.AddSlash(outputPath, '\\');
                        // The raw fileName, not this full path, is what the output-path prefix
                        // test below uses. For example, projectDir C:\P\, outputPath C:\P\Out\ and
                        // file C:\P\Out\a.txt give true.
                        string foldr = Utils.AddSlash(Path.GetFullPath(fileName), '\\');
                        if (projectDir != outputPath)
                        {
                            if (projectDir == foldr)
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
        /// The data handle shares the file for reading only.
        /// </summary>
        private FileShare GetFileShareMode()
        {
            return FileShare.Read;
        }
        #endregion

        #region "Private variables"
        /// <summary>
        /// Holds the views in insertion order. Null views are never added, and duplicates are kept.
        /// </summary>
        private IList<IServerDocumentView> documentViews = new List<IServerDocumentView>();
        private string fileName;
        private readonly string openDocumentId = Guid.NewGuid().ToString();
        private string kind;
        private bool isModified;
        private IServerModule serverModule;
        private bool isShown;
        private bool isBeingClosed;
        /// <summary>
        /// fileModifiedDate is the disk write time. docModifiedDate follows it after load and save,
        /// and moves past the current time when the modified flag changes. Both are local-time OLE
        /// Automation dates.
        /// </summary>
        private double fileModifiedDate;
        private double docModifiedDate;
        /// <summary>
        /// fileHandleData is the read-only stream on the document file, and fileHandleLock is the
        /// stream Utils returns on registration. Each non-null handle counts as owning the file.
        /// </summary>
        private FileStream fileHandleData;
        private FileStream fileHandleLock;
        /// <summary>
        /// Caches the last ownership check, so DocumentDirectoryChangedImpl can broadcast only when
        /// that result changes.
        /// </summary>
        private bool isOwnedByOther;

        // Instance variable keeps the document Display Name
        private string displayName; 

        #endregion
    }
}
