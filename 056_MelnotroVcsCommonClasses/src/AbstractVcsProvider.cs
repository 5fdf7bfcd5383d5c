/*
 * Bridges the host's version-control provider interfaces to overridable protected hooks. Each
 * public member carries a fixed dispatch id and forwards straight to a same-named Impl method,
 * adding only a cast: parameters typed as object are converted with as, so a list or reader of the
 * wrong type arrives in the hook as null instead of throwing. Naming, validity, the options page,
 * project creation and the core repository operations are abstract and must come from a subclass.
 * The remaining hooks are virtual with fallback results, so a subclass overrides only what its
 * back end supports.
 */
using DXP;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Melnotro.Vcs.Common.Classes
{
    /// <summary>
    /// AutoDispatch exposes the public members through late-bound dispatch, where callers locate
    /// members by the DispId numbers below; changing a number changes which member a caller using
    /// that id reaches.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public abstract class AbstractVcsProvider : SupportService, IVcsProvider, IVcsProvider2
    {
        /// <summary>
        /// Each abstract hook backs one public member below and receives that member's arguments as
        /// passed, apart from the object-to-interface casts noted further down.
        /// </summary>
        protected abstract string GetNameImpl();

        protected abstract bool GetValidImpl();

        protected abstract IOptionsPage GetOptionPageImpl();

        protected abstract IVcsProject CreateProjectImpl();

        protected abstract bool GetAutoConnectImpl();

        /// <summary>
        /// repositoryAddress is by reference through both layers, so any value the hook assigns is
        /// what the outside caller reads back after the call; the same holds for the other ref
        /// parameters.
        /// </summary>
        protected abstract int CreateRepositoryImpl(ref string repositoryAddress);

        protected abstract bool CreateRepositorySilentlyImpl(ref string repositoryAddress, bool data);

        protected abstract bool CheckRepositoryImpl(ref string repositoryAddress);

        /// <summary>
        /// auxProject is passed in by value while module is by reference, so the hook can both read
        /// a starting module and hand back the chosen one.
        /// </summary>
        protected abstract bool SelectModuleImpl(string auxProject, ref string module);

        protected abstract bool BrowseRepositoryImpl(ref string repositoryAddress);

        protected abstract IVcsFileNames ListRepositoryImpl(string repositoryAddress, string path, bool recursive);

        protected abstract int DownloadImpl(string repositoryAddress, string fileName, string localDirectory);

        protected abstract int ShallowCheckOutImpl(string repositoryAddress, string path, string localDirectory);

        protected abstract string CommitImpl(string repositoryAddress, string localDirectory, string comment, IVcsFileNames fileNames);

        protected abstract int ResolveImpl(string localDirectory, IVcsFileNames fileNames);

        protected abstract int UpdateImpl(string repositoryAddress, string localDirectory);

        protected abstract string ImportImpl(string repositoryAddress, string path, string localDirectory, string comment);

        protected abstract string ExportImpl(string repositoryAddress, string path, string localDirectory);

        protected abstract bool IsUnderVersionControlImpl(string directory);

        #region IVcsProvider Implementation
        [DispId(1047)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string GetName()
            => GetNameImpl();

        [DispId(1048)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool GetValid()
            => GetValidImpl();

        /// <summary>
        /// The hook's IOptionsPage comes back typed as object; every Internal_ member widens its
        /// hook's result to object the same way.
        /// </summary>
        [DispId(1049)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_GetOptionPage()
            => GetOptionPageImpl();

        [DispId(1050)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_CreateProject()
            => CreateProjectImpl();

        [DispId(1051)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool GetAutoConnect()
            => GetAutoConnectImpl();

        /// <summary>
        /// Ids 4133 and 4132 sit outside the 1047–1080 run of the neighbouring members, so ids
        /// cannot be inferred from position when adding members.
        /// </summary>
        [DispId(4133)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int CreateRepository(ref string repositoryAddress)
            => CreateRepositoryImpl(ref repositoryAddress);

        [DispId(4132)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool CreateRepositorySilently(ref string repositoryAddress, bool data)
            => CreateRepositorySilentlyImpl(ref repositoryAddress, data);

        [DispId(1052)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool CheckRepository(ref string repositoryAddress)
            => CheckRepositoryImpl(ref repositoryAddress);

        [DispId(1053)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool SelectModule(string auxProject, ref string module)
            => SelectModuleImpl(auxProject, ref module);

        [DispId(1054)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool BrowseRepository(ref string repositoryAddress)
            => BrowseRepositoryImpl(ref repositoryAddress);

        [DispId(1055)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_ListRepository(string repositoryAddress, string path, bool recursive)
            => ListRepositoryImpl(repositoryAddress, path, recursive);

        [DispId(1056)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int Download(string repositoryAddress, string fileName, string localDirectory)
            => DownloadImpl(repositoryAddress, fileName, localDirectory);

        [DispId(1057)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int ShallowCheckOut(string repositoryAddress, string path, string localDirectory)
            => ShallowCheckOutImpl(repositoryAddress, path, localDirectory);

        /// <summary>
        /// fileNames arrives as object; the as cast yields null when it is null or not an
        /// IVcsFileNames, so CommitImpl must cope with a null list rather than expect an exception
        /// here. Resolve, AddFiles, DeleteInRepository, Delete and Revert cast the same way.
        /// </summary>
        [DispId(1058)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string Commit(string repositoryAddress, string localDirectory, string comment, object fileNames)
            => CommitImpl(repositoryAddress, localDirectory, comment, fileNames as IVcsFileNames);

        [DispId(1059)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int Resolve(string localDirectory, object fileNames)
            => ResolveImpl(localDirectory, fileNames as IVcsFileNames);

        [DispId(1060)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int Update(string repositoryAddress, string localDirectory)
            => UpdateImpl(repositoryAddress, localDirectory);

        [DispId(1061)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string Import(string repositoryAddress, string path, string localDirectory, string comment)
            => ImportImpl(repositoryAddress, path, localDirectory, comment);

        [DispId(1062)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string Export(string repositoryAddress, string path, string localDirectory)
            => ExportImpl(repositoryAddress, path, localDirectory);

        /// <summary>
        /// From here down the forwarded hooks are virtual, not abstract; without an override,
        /// RepositoryPathExists answers false.
        /// </summary>
        [DispId(1063)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool RepositoryPathExists(string repositoryAddress, string path)
            => RepositoryPathExistsImpl(repositoryAddress, path);

        [DispId(1064)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int CheckOut(string repositoryAddress, string path, string localDirectory)
            => CheckOutImpl(repositoryAddress, path, localDirectory);

        /// <summary>
        /// commit is forwarded as given; the default AddFilesImpl ignores it and returns the text
        /// NOT IMPLEMENTED.
        /// </summary>
        [DispId(1065)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string AddFiles(string repositoryAddress, string localDirectory, string comment, object localFilePaths, bool commit)
            => AddFilesImpl(repositoryAddress, localDirectory, comment, localFilePaths as IVcsFileNames, commit);

        [DispId(1066)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string DeleteInRepository(string repositoryAddress, string comment, object repositoryPaths)
            => DeleteInRepositoryImpl(repositoryAddress, comment, repositoryPaths as IVcsFileNames);

        [DispId(1067)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string Delete(string repositoryAddress, object localPaths)
            => DeleteImpl(repositoryAddress, localPaths as IVcsFileNames);

        [DispId(1068)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string Revert(string repositoryAddress, object localPaths)
            => RevertImpl(repositoryAddress, localPaths as IVcsFileNames);

        [DispId(1069)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string Move(string repositoryAddress, string srcPath, string destPath)
            => MoveImpl(repositoryAddress, srcPath, destPath);

        [DispId(1070)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool IsUnderVersionControl(string directory)
            => IsUnderVersionControlImpl(directory);

        [DispId(1071)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ReloadOptions()
            => ReloadOptionsImpl();

        [DispId(1072)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SaveOptions()
            => SaveOptionsImpl();

        /// <summary>
        /// reader is cast to IOptionsReader the same way, so an unsuitable object reaches the hook
        /// as null; the default hook does nothing with either argument.
        /// </summary>
        [DispId(1073)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void LoadDesignVaultsFromIni(object reader, string sectionName)
            => LoadDesignVaultsFromIniImpl(reader as IOptionsReader, sectionName);

        [DispId(1074)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool CanCreateDesignVault()
            => CanCreateDesignVaultImpl();

        [DispId(1075)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_CreateDesignVault()
            => CreateDesignVaultImpl();

        [DispId(1076)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_AddRegisteredDesignVault()
            => AddRegisteredDesignVaultImpl();

        [DispId(1077)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ClearRegisteredDesignVaults()
            => ClearRegisteredDesignVaultsImpl();

        /// <summary>
        /// i is passed through unchecked; with the defaults, RegisteredDesignVaultCount reports 0
        /// and every index, even a negative one, gives null.
        /// </summary>
        [DispId(1078)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_GetRegisteredDesignVault(int i)
            => GetRegisteredDesignVaultImpl(i);

        [DispId(1079)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int RegisteredDesignVaultCount()
            => RegisteredDesignVaultCountImpl();

        [DispId(1080)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_DesignVaultForFolder(string directory)
            => DesignVaultForFolderImpl(directory);

        #endregion

        #region IVcsProvider2 Implementation
        /// <summary>
        /// The single IVcsProvider2 member; unlike the members above it is not hidden from editor
        /// browsing, and it yields an empty string unless GetMetadataPathImpl is overridden.
        /// </summary>
        [DispId(5270)]
        public string GetMetadataPath()
            => GetMetadataPathImpl();

        #endregion

        protected virtual bool RepositoryPathExistsImpl(string repositoryAddress, string path)
            => false;

        /// <summary>
        /// Defaults to SCCENONSPECIFICERROR (-15), not SCCOK (0), so a provider without checkout
        /// support reports a failure code to the caller.
        /// </summary>
        protected virtual int CheckOutImpl(string repositoryAddress, string path, string localDirectory)
            => SCCErrorCode.SCCENONSPECIFICERROR;

        /// <summary>
        /// The string default here and in the next four hooks is the literal NOT IMPLEMENTED, not
        /// null or empty, so callers get a non-empty result even when nothing happened.
        /// </summary>
        protected virtual string AddFilesImpl(string repositoryAddress, string localDirectory, string comment, IVcsFileNames localFilePaths, bool commit)
            => "NOT IMPLEMENTED";

        protected virtual string DeleteInRepositoryImpl(string repositoryAddress, string comment, IVcsFileNames repositoryPaths)
            => "NOT IMPLEMENTED";

        protected virtual string DeleteImpl(string repositoryAddress, IVcsFileNames localPaths)
            => "NOT IMPLEMENTED";

        protected virtual string RevertImpl(string repositoryAddress, IVcsFileNames localPaths)
            => "NOT IMPLEMENTED";

        protected virtual string MoveImpl(string repositoryAddress, string srcPath, string destPath)
            => "NOT IMPLEMENTED";

        /// <summary>
        /// Option loading and saving default to no-ops, so ReloadOptions and SaveOptions return
        /// silently on a provider that keeps no options.
        /// </summary>
        protected virtual void ReloadOptionsImpl()
        { }

        protected virtual void SaveOptionsImpl()
        { }

        protected virtual void LoadDesignVaultsFromIniImpl(IOptionsReader reader, string sectionName)
        { }

        /// <summary>
        /// The design-vault defaults agree with each other: creation is refused, creating or adding
        /// gives null, the registry count is zero, and lookups by index or folder give null.
        /// </summary>
        protected virtual bool CanCreateDesignVaultImpl()
            => false;

        protected virtual IVcsDesignVault CreateDesignVaultImpl()
            => null;

        protected virtual IVcsDesignVault AddRegisteredDesignVaultImpl()
            => null;

        protected virtual void ClearRegisteredDesignVaultsImpl()
        { }

        protected virtual IVcsDesignVault GetRegisteredDesignVaultImpl(int i)
            => null;

        protected virtual int RegisteredDesignVaultCountImpl()
            => 0;

        protected virtual IVcsDesignVault DesignVaultForFolderImpl(string directory)
            => null;

        protected virtual string GetMetadataPathImpl()
            => string.Empty;

        /// <summary>
        /// Names are compared with ==, which is ordinal and case-sensitive, so VcsProvider and
        /// VcsProvider2 match only in that exact casing; any name the base accepts is also
        /// accepted.
        /// </summary>
        protected override bool SupportsServiceImpl(string argServiceName)
            => base.SupportsServiceImpl(argServiceName) || argServiceName == "VcsProvider" || argServiceName == "VcsProvider2";
    }
}
