/*
 * Adapts a version-control provider to COM automation callers by exposing the IVcsProject5
 * members, each tagged with a dispatch id, and forwarding almost every one to a protected abstract
 * or virtual method that a concrete provider supplies. Arguments that arrive as IDispatch objects
 * are narrowed with as-casts before forwarding, so an object of the wrong type reaches the
 * provider as null instead of raising an exception. Status sets are packed into TransportSet masks
 * on the way out, and add flags are unpacked from a TransportSet on the way in. Optional
 * operations have virtual defaults here that return NotImplemented, an empty string, null or
 * false, so a provider overrides only the operations it supports. Getters and setters for the
 * project, user name and paths forward to Impl pairs, leaving storage to the provider.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using DXP;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.IO;

namespace Melnotro.Vcs.Common.Classes
{
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public abstract partial class AbstractVcsProject : SupportService, IVcsProject5
    {
        /// <summary>
        /// Returned unchanged by the default RevertImpl, RevertExImpl, RevertToRevisionImpl,
        /// RestoreImpl and DeleteImpl. It differs from the empty string that GetRepositoryRootImpl,
        /// ExportImpl and GetFilenameUniqueIDForRepositoryImpl return by default.
        /// </summary>
        private const string NotImplemented = "NOT IMPLEMENTED";

        /// <summary>
        /// Reaches COM callers only as an int, through the cast in Internal_ProviderType.
        /// </summary>
        protected abstract TProviderType ProviderType();
        /// <summary>
        /// SetProject casts its argument with as, so this receives null whenever the passed object
        /// does not implement IDXPProject.
        /// </summary>
        protected abstract void SetProjectImpl(IDXPProject project);

        /// <summary>
        /// The result is handed back untyped by Internal_GetProject.
        /// </summary>
        protected abstract IDXPProject GetProjectImpl();

        /// <summary>
        /// Receives the folder list from CleanUp; like every file-name list in this class, it is
        /// null if the COM object was not an IVcsFileNames.
        /// </summary>
        protected abstract int CleanUpImpl(IVcsFileNames folders);

        /// <summary>
        /// Called by List with the folder path unchanged and a file-name list that may be null
        /// after the cast.
        /// </summary>
        protected abstract void ListImpl(string localFolderFullPath, IVcsFileNames fileNames);

        /// <summary>
        /// The design vault may be null after the as-cast in CheckoutProject; the returned string
        /// is passed straight back to the caller.
        /// </summary>
        protected abstract string CheckoutProjectImpl(IVcsDesignVault designVault, string path, string localPath, string relPath);
        /// <summary>
        /// The command value comes from an unchecked int cast in SupportsCommand, so it may hold a
        /// number that matches no named TVcsCommand member.
        /// </summary>
        protected abstract bool SupportsCommandImpl(TVcsCommand command, string fileName);
        /// <summary>
        /// Fed by GetCommandOptions through the same unchecked int-to-enum cast as
        /// SupportsCommandImpl.
        /// </summary>
        protected abstract int GetCommandOptionsImpl(TVcsCommand command);

        /// <summary>
        /// The thread argument is the as-cast result from Internal_GetRevisions and may be null;
        /// the revisions are returned to COM typed as object.
        /// </summary>
        protected abstract IVcsRevisions GetRevisions(string fileName, IVcsBackgroundThread thread);

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            // Adds the five VcsProject service names to whatever the base class already reports. A
            // name is matched only by exact, case-sensitive string equality, so "vcsproject" is
            // not accepted.
            return base.SupportsServiceImpl(argServiceName) ||
                argServiceName == "VcsProject" ||
                argServiceName == "VcsProject2" ||
                argServiceName == "VcsProject3" ||
                argServiceName == "VcsProject4" ||
                argServiceName == "VcsProject5";
        }

        protected abstract int ResolveImpl(IVcsFileNames fileNames);

        protected abstract int CommitImpl(IVcsFileNames fileNames, string comment);

        /// <summary>
        /// Receives the commit time, author and comment from CommitEx exactly as passed, with no
        /// conversion of the long time value.
        /// </summary>
        protected abstract int CommitExImpl(IVcsFileNames fileNames, long commitTime, string author, string comment);

        /// <summary>
        /// The force flag from Update is forwarded as given.
        /// </summary>
        protected abstract int UpdateImpl(IVcsFileNames fileNames, bool force);

        protected abstract int HistoryImpl(IVcsFileNames fileNames);

        protected abstract int GetImpl(IVcsFileNames fileNames);

        protected abstract int UnlockImpl(IVcsFileNames fileNames);

        protected abstract int RemoveImpl(IVcsFileNames fileNames, string comment);

        protected abstract int LockImpl(IVcsFileNames fileNames, string comment);

        protected abstract int CheckInKeepImpl(IVcsFileNames fileNames, string comment);

        protected abstract int CheckInImpl(IVcsFileNames fileNames, string comment);

        /// <summary>
        /// One of three status sources. This one and GetStatus take a background thread that may be
        /// null, and all three results pass through the same TransportSet mask conversion.
        /// </summary>
        protected abstract TVCSStatusSet GetStatusWithPrefetch(string fileName, IVcsBackgroundThread thread);
        protected abstract TVCSStatusSet GetStatus(string fileName, IVcsBackgroundThread thread);
        /// <summary>
        /// Takes no thread argument, unlike the other two status sources; it is reached only
        /// through Internal_GetLocalStatus.
        /// </summary>
        protected abstract TVCSStatusSet GetLocalStatus(string fileName);

        protected abstract int RunVcsImpl(IVcsFileNames fileNames);

        protected abstract int RemoveProjectImpl(IVcsFileNames fileNames, string comment);

        /// <summary>
        /// Receives null if GetProjPath was given an object that does not implement
        /// IVcsDesignVault.
        /// </summary>
        protected abstract int GetProjPathImpl(IVcsDesignVault designVault);

        protected abstract void SetProjectNameImpl(string value);

        protected abstract string GetProjectNameImpl();

        protected abstract void LoadFromFileImpl(string fileName);

        protected abstract void SaveToFileImpl(string fileName);

        protected abstract int OpenProjectImpl();

        protected abstract int CloseProjectImpl();

        protected abstract int PropertiesImpl(string fileName);

        protected abstract int DiffImpl(string fileName);

        protected abstract int GetRevisionImpl(string fileName, string revision, string revisionFileName);

        protected abstract int RenameImpl(string oldName, string newName);

        /// <summary>
        /// Each DispId identifies its member to dispatch callers, so changing a number changes
        /// which member a late-bound call reaches. EditorBrowsable Never hides the member from
        /// IntelliSense without affecting COM access.
        /// </summary>
        [DispId(1098)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void LoadFromFile(string fileName)
        {
            LoadFromFileImpl(fileName);
        }

        [DispId(1099)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SaveToFile(string fileName)
        {
            SaveToFileImpl(fileName);
        }

        [DispId(1100)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int GetProjPath([In, MarshalAs(UnmanagedType.IDispatch)] Object designVault)
        {
            // A failed cast is passed on as null, not reported here; the provider must handle a
            // null vault.
            return GetProjPathImpl(designVault as IVcsDesignVault);
        }

        [DispId(1101)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int OpenProject()
        {
            return OpenProjectImpl();
        }

        [DispId(1102)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int CloseProject()
        {
            return CloseProjectImpl();
        }

        [DispId(1103)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int RemoveProject([In, MarshalAs(UnmanagedType.IDispatch)] Object fileNames, string comment)
        {
            return RemoveProjectImpl(fileNames as IVcsFileNames, comment);
        }

        [DispId(1104)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int RunVcs([In, MarshalAs(UnmanagedType.IDispatch)] Object fileNames)
        {
            return RunVcsImpl(fileNames as IVcsFileNames);
        }

        [DispId(1105)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ITransportSet Internal_GetStatus(string fileName, [In, MarshalAs(UnmanagedType.IDispatch)] Object thread)
        {
            // Converts the provider's TVCSStatusSet into a bit mask wrapped in a TransportSet,
            // using the same SetHelper call and second argument as Internal_GetStatusWithPrefetch
            // and Internal_GetLocalStatus.
            return new TransportSet(
                SetHelper<TVCSStatus>.GetSetMask(
                    GetStatus(fileName, thread as IVcsBackgroundThread),
                    11));
        }

        [DispId(1106)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int Properties(string fileName)
        {
            return PropertiesImpl(fileName);
        }

        [DispId(1107)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int Diff(string fileName)
        {
            return DiffImpl(fileName);
        }

        [DispId(1108)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ITransportSet Internal_GetStatusWithPrefetch(string fileName, [In, MarshalAs(UnmanagedType.IDispatch)] Object thread)
        {
            // Same packing as Internal_GetStatus, but fed from the prefetching status source.
            return new TransportSet(
                SetHelper<TVCSStatus>.GetSetMask(
                    GetStatusWithPrefetch(fileName, thread as IVcsBackgroundThread),
                    11));
        }

        [DispId(4176)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string Add([In, MarshalAs(UnmanagedType.IDispatch)] Object fileNames, string comment, ITransportSet flags)
        {
            // Runs the inbound conversion: the flags TransportSet is expanded by SetHelper into
            // individual TVcsAddFlag values, and those are wrapped in a TVcsAddFlagSet before
            // AddImpl sees them.
            return AddImpl(fileNames as IVcsFileNames, comment, new TVcsAddFlagSet(SetHelper<TVcsAddFlag>.GetEnumSet(flags, 1)));
        }

        [DispId(1109)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int CheckIn([In, MarshalAs(UnmanagedType.IDispatch)] Object fileNames, string comment)
        {
            return CheckInImpl(fileNames as IVcsFileNames, comment);
        }

        [DispId(1110)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int CheckInKeep([In, MarshalAs(UnmanagedType.IDispatch)] Object fileNames, string comment)
        {
            return CheckInKeepImpl(fileNames as IVcsFileNames, comment);
        }

        [DispId(1111)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int Lock([In, MarshalAs(UnmanagedType.IDispatch)] Object fileNames, string comment)
        {
            return LockImpl(fileNames as IVcsFileNames, comment);
        }

        [DispId(1112)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int Remove([In, MarshalAs(UnmanagedType.IDispatch)] Object fileNames, string comment)
        {
            return RemoveImpl(fileNames as IVcsFileNames, comment);
        }

        [DispId(1113)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int Unlock([In, MarshalAs(UnmanagedType.IDispatch)] Object fileNames)
        {
            return UnlockImpl(fileNames as IVcsFileNames);
        }

        [DispId(1114)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int Get([In, MarshalAs(UnmanagedType.IDispatch)] Object fileNames)
        {
            return GetImpl(fileNames as IVcsFileNames);
        }

        [DispId(1115)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int History([In, MarshalAs(UnmanagedType.IDispatch)] Object fileNames)
        {
            return HistoryImpl(fileNames as IVcsFileNames);
        }

        [DispId(1116)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int Update([In, MarshalAs(UnmanagedType.IDispatch)] Object fileNames, bool force)
        {
            return UpdateImpl(fileNames as IVcsFileNames, force);
        }

        [DispId(1117)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int Commit([In, MarshalAs(UnmanagedType.IDispatch)] Object fileNames, string comment)
        {
            return CommitImpl(fileNames as IVcsFileNames, comment);
        }

        [DispId(1118)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int Resolve([In, MarshalAs(UnmanagedType.IDispatch)] Object fileNames)
        {
            return ResolveImpl(fileNames as IVcsFileNames);
        }

        [DispId(1119)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_GetRevisions(string fileName, [In, MarshalAs(UnmanagedType.IDispatch)] Object thread)
        {
            // Returns the provider's IVcsRevisions typed as object, so the caller receives it
            // without the typed interface.
            return GetRevisions(fileName, thread as IVcsBackgroundThread);
        }

        [DispId(1120)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int GetRevision(string fileName, string revision, string revisionFileName)
        {
            return GetRevisionImpl(fileName, revision, revisionFileName);
        }

        [DispId(1121)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int Rename(string oldName, string newName)
        {
            return RenameImpl(oldName, newName);
        }

        [DispId(1122)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int GetCommandOptions(int command)
        {
            // The int is cast to TVcsCommand without a range check; out-of-range numbers reach the
            // provider unchanged.
            return GetCommandOptionsImpl((TVcsCommand)command);
        }

        [DispId(1123)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool SupportsCommand(int command, string fileName)
        {
            // Same unchecked cast as GetCommandOptions, paired with the file name the command
            // would act on.
            return SupportsCommandImpl((TVcsCommand)command, fileName);
        }

        [DispId(1124)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool GetConnected()
        {
            return GetConnectedImpl();
        }

        [DispId(1125)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool GetUseCommit()
        {
            return GetUseCommitImpl();
        }

        [DispId(1126)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string GetUserName()
        {
            return GetUserNameImpl();
        }

        [DispId(1127)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string GetProjectName()
        {
            return GetProjectNameImpl();
        }

        [DispId(1128)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string GetLocalProj()
        {
            return GetLocalProjImpl();
        }

        [DispId(1129)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string GetAuxProj()
        {
            return GetAuxProjImpl();
        }

        [DispId(1130)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool GetCanCache()
        {
            return GetCanCacheImpl();
        }

        [DispId(1131)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SetUserName(string value)
        {
            SetUserNameImpl(value);
        }

        [DispId(1132)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SetProjectName(string value)
        {
            SetProjectNameImpl(value);
        }

        [DispId(1133)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SetLocalProj(string value)
        {
            SetLocalProjImpl(value);
        }

        [DispId(1134)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SetAuxProj(string value)
        {
            SetAuxProjImpl(value);
        }

        [DispId(1135)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string CheckoutProject([In, MarshalAs(UnmanagedType.IDispatch)] Object designVault, string path, string localPath, string relPath)
        {
            return CheckoutProjectImpl(designVault as IVcsDesignVault, path, localPath, relPath);
        }

        [DispId(1136)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void LinkLocalFolder(string localFolderFullPath)
        {
            LinkLocalFolderImpl(localFolderFullPath);
        }

        [DispId(1137)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void BringToDate(string localFolderFullPath)
        {
            BringToDateImpl(localFolderFullPath);
        }

        [DispId(1138)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void InitializeAndAddFiles(IVCSAddFilesSettings settings)
        {
            InitializeAndAddFilesImpl(settings);
        }

        [DispId(1139)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string GetLocationInRepository(string fullPath)
        {
            return GetLocationInRepositoryImpl(fullPath);
        }

        [DispId(1140)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool CanGetLocationInRepository()
        {
            return CanGetLocationInRepositoryImpl();
        }

        [DispId(1141)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string CheckoutProjectSilently()
        {
            return CheckoutProjectSilentlyImpl();
        }

        [DispId(1142)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void List(string localFolderFullPath, [In, MarshalAs(UnmanagedType.IDispatch)] Object fileNames)
        {
            ListImpl(localFolderFullPath, fileNames as IVcsFileNames);
        }

        [DispId(1143)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int CleanUp([In, MarshalAs(UnmanagedType.IDispatch)] Object folders)
        {
            return CleanUpImpl(folders as IVcsFileNames);
        }

        [DispId(1144)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_GetProject()
        {
            return GetProjectImpl();
        }

        [DispId(1145)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SetProject([In, MarshalAs(UnmanagedType.IDispatch)] Object project)
        {
            SetProjectImpl(project as IDXPProject);
        }

        [DispId(1146)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string Export(string fileName, string localDirectory)
        {
            return ExportImpl(fileName, localDirectory);
        }

        [DispId(1147)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string GetRepositoryRoot()
        {
            return GetRepositoryRootImpl();
        }

        [DispId(1148)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_DesignVault()
        {
            // With the default DesignVault this returns null unless a provider overrides it.
            return DesignVault();
        }

        [DispId(1149)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string DesignVaultName()
        {
            IVcsDesignVault lDesignVault = DesignVault();
            // A missing vault gives an empty name instead of a null reference exception, which is
            // always the case when DesignVault is not overridden.
            return lDesignVault != null ? lDesignVault.GetName() : string.Empty;
        }

        [DispId(1150)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int Internal_ProviderType()
        {
            // Casts the provider's enum value to its underlying int so the caller gets a plain
            // number.
            return (int)ProviderType();
        }

        [DispId(1151)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool IsThreadSafe()
        {
            return IsThreadSafeImpl();
        }

        [DispId(1152)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string Delete([In, MarshalAs(UnmanagedType.IDispatch)] Object fileNames)
        {
            return DeleteImpl(fileNames as IVcsFileNames);
        }

        [DispId(1153)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string Revert([In, MarshalAs(UnmanagedType.IDispatch)] Object fileNames)
        {
            return RevertImpl(fileNames as IVcsFileNames);
        }

        [DispId(5666)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string RevertEx([In, MarshalAs(UnmanagedType.IDispatch)] Object fileNames, [Out, MarshalAs(UnmanagedType.IDispatch)] out IVcsFileNames argReverterFileNames)
        {
            // The out list is created here before the provider runs, so the caller always gets a
            // non-null list. RevertExImpl is expected to fill it, and the default leaves it as
            // constructed.
            argReverterFileNames = new VcsFileNames();
            return RevertExImpl(fileNames as IVcsFileNames, argReverterFileNames);
        }

        [DispId(1154)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string GetFilenameUniqueIDForRepository(string filename)
        {
            return GetFilenameUniqueIDForRepositoryImpl(filename);
        }

        [DispId(5713)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ITransportSet Internal_GetLocalStatus(string argFileName)
        {
            return new TransportSet(
                SetHelper<TVCSStatus>.GetSetMask(
                    GetLocalStatus(argFileName),
                    11));
        }

        [DispId(5809)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string GetOldPath(string argPath)
        {
            return GetOldPathImpl(argPath);
        }

        [DispId(5820)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void GetOldPaths([In, MarshalAs(UnmanagedType.IDispatch)] Object argFileNames, [Out, MarshalAs(UnmanagedType.IDispatch)]out IVcsFileNames argOldFileNames)
        {
            // Unlike RevertEx, the out value is whatever GetOldPathsImpl returns, so it may be
            // null.
            argOldFileNames = GetOldPathsImpl(argFileNames as IVcsFileNames);
        }

        [DispId(5702)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string RevertToRevision(string argRevision)
        {
            return RevertToRevisionImpl(argRevision);
        }

        /// <summary>
        /// Not marked EditorBrowsable Never, unlike most members here, so it stays visible in
        /// IntelliSense.
        /// </summary>
        [DispId(5818)]
        public bool Fetch()
        {
            return FetchImpl();
        }

        [DispId(5819)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_GetLocalRevisions(string argFileName)
        {
            return GetLocalRevisionsImpl(argFileName);
        }

        [DispId(5861)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool TestConnection(bool argSilentMode)
        {
            return TestConnectionImpl(argSilentMode);
        }

        [DispId(6087)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_GetLastRevision(string argFileName, bool argUseRemoteHistory)
        {
            return GetLastRevisionImpl(argFileName, argUseRemoteHistory);
        }

        [DispId(6272)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_GetLastRevisionFromCache(string argFileName, bool argUseRemoteHistory)
        {
            return GetLastRevisionFromCacheImpl(argFileName, argUseRemoteHistory);
        }

        [DispId(6274)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_GetLastRevisions([In, MarshalAs(UnmanagedType.IDispatch)] Object argFileNames, bool argUseRemoteHistory)
        {
            return GetLastRevisionsImpl(argFileNames as IVcsFileNames, argUseRemoteHistory);
        }

        [DispId(5894)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SwitchTo([In, MarshalAs(UnmanagedType.IDispatch)] Object argTargetVcsProject, string argTargetRepositoryPath)
        {
            // Passes null as the file list, so the provider cannot tell this call from SwitchTo_2
            // with a missing or wrongly typed list.
            SwitchToImpl(argTargetVcsProject as IVcsProject, argTargetRepositoryPath, null);
        }

        [DispId(6125)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SwitchTo_2([In, MarshalAs(UnmanagedType.IDispatch)] Object argTargetVcsProject, string argTargetRepositoryPath, [In, MarshalAs(UnmanagedType.IDispatch)] Object argFilesToMigrate)
        {
            // Any argFilesToMigrate object that does not implement IStrings arrives in
            // SwitchToImpl as null, the same value SwitchTo sends.
            SwitchToImpl(argTargetVcsProject as IVcsProject, argTargetRepositoryPath, argFilesToMigrate as IStrings);
        }

        [DispId(5902)]
        public string GetWorkingCopyRoot()
        {
            return GetWorkingCopyRootImpl();
        }

        [DispId(5903)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void GetAllRepositoryFiles([In, MarshalAs(UnmanagedType.IDispatch)] Object argFileNames)
        {
            GetAllRepositoryFilesImpl(argFileNames as IVcsFileNames);
        }

        /// <summary>
        /// The default gives every file the same empty id.
        /// </summary>
        protected virtual string GetFilenameUniqueIDForRepositoryImpl(string filename)
        {
            return string.Empty;
        }

        [DispId(5901)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int CommitEx([In, MarshalAs(UnmanagedType.IDispatch)] Object argFileNames, long argCommitTime, string argAuthor, string argComment)
        {
            return CommitExImpl(argFileNames as IVcsFileNames, argCommitTime, argAuthor, argComment);
        }

        /// <summary>
        /// Default for providers without revert support; it changes no files and returns the
        /// NotImplemented text.
        /// </summary>
        protected virtual string RevertImpl(IVcsFileNames fileNames)
        {
            return NotImplemented;
        }

        /// <summary>
        /// Leaves the list created by RevertEx untouched, so the caller gets back an empty list
        /// together with NotImplemented.
        /// </summary>
        protected virtual string RevertExImpl(IVcsFileNames fileNames, IVcsFileNames revertedFileNames)
        {
            return NotImplemented;
        }

        protected virtual string RevertToRevisionImpl(string revision)
        {
            return NotImplemented;
        }

        [DispId(6256)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string Restore([In, MarshalAs(UnmanagedType.IDispatch)] Object argFileNames, [In, MarshalAs(UnmanagedType.IDispatch)] Object argRestoredFilenames)
        {
            return RestoreImpl(argFileNames as IVcsFileNames, argRestoredFilenames as IVcsFileNames);
        }

        protected virtual string RestoreImpl(IVcsFileNames filenames, IVcsFileNames restoredFilenames)
        {
            return NotImplemented;
        }

        protected virtual string DeleteImpl(IVcsFileNames fileNames)
        {
            return NotImplemented;
        }

        [DispId(6133)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool RemoteSwitchSSHToHttps()
        {
            return RemoteSwitchSSHToHttpsImpl();
        }

        /// <summary>
        /// Both Internal_DesignVault and DesignVaultName rely on this; by default neither has a
        /// vault to report.
        /// </summary>
        protected virtual IVcsDesignVault DesignVault()
        {
            return null;
        }

        /// <summary>
        /// Reports false unless overridden, so callers are told the provider is not thread safe.
        /// </summary>
        protected virtual bool IsThreadSafeImpl()
        {
            return false;
        }

        protected virtual string ExportImpl(string fileName, string localDirectory)
        {
            // CreateDirectory does nothing if the folder already exists, and it also creates any
            // missing parent folders, so the copy below always has a destination.
            Directory.CreateDirectory(localDirectory);
            // Keeps only the file name and overwrites any existing copy. For example, fileName
            // C:\work\board.txt with localDirectory D:\out writes D:\out\board.txt. File.Copy
            // throws if the source is missing, and the exception reaches the caller.
            File.Copy(fileName, Path.Combine(localDirectory, Path.GetFileName(fileName)), true);

            // Returns the empty string after a successful copy; failures arrive as exceptions
            // rather than through this value.
            return string.Empty;
        }

        protected virtual string GetRepositoryRootImpl()
        {
            return string.Empty;
        }

        /// <summary>
        /// Reached only through GetWorkingCopyRoot, whose result it returns unchanged.
        /// </summary>
        protected abstract string GetWorkingCopyRootImpl();

        protected virtual bool FetchImpl()
        {
            return false;
        }

        protected virtual IVcsRevisions GetLocalRevisionsImpl(string fileName)
        {
            return null;
        }

        protected virtual bool TestConnectionImpl(bool silentMode)
        {
            return false;
        }

        protected abstract void GetAllRepositoryFilesImpl(IVcsFileNames fileNames);

        /// <summary>
        /// The default ignores any remote lookup and delegates to the cache variant, so both return
        /// null unless one of them is overridden.
        /// </summary>
        protected virtual IVcsRevisionInfo GetLastRevisionImpl(string filename, bool useRemoteHistory)
        {
            return GetLastRevisionFromCacheImpl(filename, useRemoteHistory);
        }

        /// <summary>
        /// Returns null by default; overriding only this also changes GetLastRevisionImpl, because
        /// that method calls it.
        /// </summary>
        protected virtual IVcsRevisionInfo GetLastRevisionFromCacheImpl(string filename, bool useRemoteHistory)
        {
            return null;
        }

        protected virtual IVcsRevisions GetLastRevisionsImpl(IVcsFileNames filenames, bool useRemoteHistory)
        {
            // The collection is created up front so the caller gets a non-null, possibly empty
            // result even when no files are given.
            VCSRevisions lRevisions = new VCSRevisions();

            // A null list, for example from a failed as-cast in Internal_GetLastRevisions, yields
            // the empty collection.
            if (filenames != null)
            {
                // The count is read once before the loop. For three files, GetLastRevisionImpl
                // runs three times with indexes 0, 1 and 2.
                for (int i = 0, count = filenames.GetCount(); i < count; ++i)
                {
                    // Results are added in file order, one per file, including whatever
                    // GetLastRevisionImpl returns for files it cannot resolve, which is null with
                    // the defaults.
                    lRevisions.Add(GetLastRevisionImpl(filenames.GetItems(i), useRemoteHistory));
                }
            }

            return lRevisions;
        }

        protected virtual bool RemoteSwitchSSHToHttpsImpl()
        {
            return false;
        }

        /// <summary>
        /// Returned as is by GetConnected.
        /// </summary>
        protected abstract bool GetConnectedImpl();

        protected abstract bool GetUseCommitImpl();

        protected abstract string GetUserNameImpl();

        protected abstract string GetLocalProjImpl();
        protected abstract string GetAuxProjImpl();
        /// <summary>
        /// GetCanCache forwards this flag to the caller unchanged.
        /// </summary>
        protected abstract bool GetCanCacheImpl();

        protected abstract void SetUserNameImpl(string value);

        protected abstract void SetLocalProjImpl(string value);
        protected abstract void SetAuxProjImpl(string value);

        /// <summary>
        /// Called by LinkLocalFolder with the full folder path as received.
        /// </summary>
        protected abstract void LinkLocalFolderImpl(string localFolderFullPath);

        protected abstract void BringToDateImpl(string localFolderFullPath);

        /// <summary>
        /// The settings object arrives typed, without an as-cast, unlike the IDispatch arguments
        /// elsewhere.
        /// </summary>
        protected abstract void InitializeAndAddFilesImpl(IVCSAddFilesSettings settings);

        protected abstract string GetLocationInRepositoryImpl(string fullPath);

        protected abstract bool CanGetLocationInRepositoryImpl();

        protected abstract string CheckoutProjectSilentlyImpl();

        /// <summary>
        /// The flags have already been converted from the TransportSet in Add, so the provider
        /// works with a typed flag set.
        /// </summary>
        protected abstract string AddImpl(IVcsFileNames fileNames, string comment, TVcsAddFlagSet flags);

        protected abstract string GetOldPathImpl(string path);

        /// <summary>
        /// The returned list becomes the out value of GetOldPaths as is.
        /// </summary>
        protected abstract IVcsFileNames GetOldPathsImpl(IVcsFileNames fileNames);

        /// <summary>
        /// Receives null for filesToMigrate from SwitchTo, and also from SwitchTo_2 when its
        /// argument is not an IStrings.
        /// </summary>
        protected abstract void SwitchToImpl(IVcsProject targetVcsProject, string targetRepositoryPath, IStrings filesToMigrate);
    }
}
