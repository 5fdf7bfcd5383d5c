/*
 * Declares a late-bound COM dispatch interface to a provider object that lives outside managed
 * code. Each call is routed through IDispatch by its DispId number, not by its position in the
 * interface, so every DispId here must match the one the server exposes; renumbering one breaks
 * that call. Members marked EditorBrowsable Never are hidden from IntelliSense and take or return
 * untyped objects, so callers pass COM variants in and cast the results themselves.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IVcsProvider
    {
        [DispId(1047)]
        string GetName();

        [DispId(1048)]
        bool GetValid();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1049)]
        object Internal_GetOptionPage();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1050)]
        object Internal_CreateProject();

        [DispId(1051)]
        bool GetAutoConnect();

        /// <summary>
        /// The address is passed by reference, so the server can write a changed value back into
        /// the caller's variable; callers must pass a variable, not a literal.
        /// </summary>
        [DispId(1052)]
        bool CheckRepository(ref string argRepositoryAddress);

        /// <summary>
        /// Only argModule is by reference here; argAuxProject is input only.
        /// </summary>
        [DispId(1053)]
        bool SelectModule(string argAuxProject, ref string argModule);

        [DispId(1054)]
        bool BrowseRepository(ref string argRepositoryAddress);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1055)]
        object Internal_ListRepository(string argRepositoryAddress, string argPath, bool argRecursive);

        /// <summary>
        /// Download, ShallowCheckOut, Update, CheckOut and Resolve return an int, while Commit,
        /// Import, Export and the file operations return a string; each result is whatever the
        /// server reports.
        /// </summary>
        [DispId(1056)]
        int Download(string argRepositoryAddress, string argFileName, string argLocalDirectory);

        [DispId(1057)]
        int ShallowCheckOut(string argRepositoryAddress, string argPath, string argLocalDirectory);

        /// <summary>
        /// argFileNames is typed object so whatever the caller builds is marshalled as a variant;
        /// the shape the server accepts is not fixed by this declaration.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1058)]
        string Commit(string argRepositoryAddress, string argLocalDirectory, string argComment, object argFileNames);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1059)]
        int Resolve(string argLocalDirectory, object argFileNames);

        [DispId(1060)]
        int Update(string argRepositoryAddress, string argLocalDirectory);

        [DispId(1061)]
        string Import(string argRepositoryAddress, string argPath, string argLocalDirectory, string argComment);

        [DispId(1062)]
        string Export(string argRepositoryAddress, string argPath, string argLocalDirectory);

        [DispId(1063)]
        bool RepositoryPathExists(string argRepositoryAddress, string argPath);

        [DispId(1064)]
        int CheckOut(string argRepositoryAddress, string argPath, string argLocalDirectory);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1065)]
        string AddFiles(string argRepositoryAddress, string argLocalDirectory, string argComment, object argLocalFilePaths, bool argCommit);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1066)]
        string DeleteInRepository(string argRepositoryAddress, string argComment, object argRepositoryPaths);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1067)]
        string Delete(string argRepositoryAddress, object argLocalPaths);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1068)]
        string Revert(string argRepositoryAddress, object argLocalPaths);

        [DispId(1069)]
        string Move(string argRepositoryAddress, string argSrcPath, string argDestPath);

        [DispId(1070)]
        bool IsUnderVersionControl(string argDirectory);

        [DispId(1071)]
        void ReloadOptions();

        [DispId(1072)]
        void SaveOptions();

        /// <summary>
        /// argReader arrives as an untyped object alongside a section name string.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1073)]
        void LoadDesignVaultsFromIni(object argReader, string argSectionName);

        [DispId(1074)]
        bool CanCreateDesignVault();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1075)]
        object Internal_CreateDesignVault();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1076)]
        object Internal_AddRegisteredDesignVault();

        [DispId(1077)]
        void ClearRegisteredDesignVaults();

        /// <summary>
        /// The index is passed straight through to the server as an int.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1078)]
        object Internal_GetRegisteredDesignVault(int argI);

        [DispId(1079)]
        int RegisteredDesignVaultCount();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1080)]
        object Internal_DesignVaultForFolder(string argDirectory);

        /// <summary>
        /// These two DispIds sit well above the 1047 to 1080 run and are declared in reverse order;
        /// for a dispatch interface only each member's DispId matters, not where it is declared.
        /// </summary>
        [DispId(4133)]
        int CreateRepository(ref string argRepositoryAddress);

        /// <summary>
        /// Like CreateRepository, this takes the address by reference and can return a changed
        /// value.
        /// </summary>
        [DispId(4132)]
        bool CreateRepositorySilently(ref string argRepositoryAddress, bool argData);

    }
}
