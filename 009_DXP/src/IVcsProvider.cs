/*
 * Declares a late-bound COM view of a provider object, reached through IDispatch by the DispId on
 * each member, 1047 to 1080 in one unbroken run. Many operations take a repository address first
 * and then paths, a local directory or a comment, and return a string or int produced on the COM
 * side. A registered-vault group lets a caller read the count and fetch each entry by index as an
 * untyped object.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IVcsProvider
    {
        [DispId(1047)]
        string GetName();

        [DispId(1048)]
        bool GetValid();

        [DispId(1049)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetOptionPage();

        [DispId(1050)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateProject();

        [DispId(1051)]
        bool GetAutoConnect();

        /// <summary>
        /// The address travels both ways by reference, so the COM object may overwrite the caller's
        /// string, and the bool result is reported separately from that value.
        /// </summary>
        [DispId(1052)]
        bool CheckRepository([In] [Out] ref string argRepositoryAddress);

        /// <summary>
        /// [Out] [In] here and [In] [Out] above mean the same, because attribute order has no
        /// effect on marshalling. argModule may come back changed, while argAuxProject is input
        /// only.
        /// </summary>
        [DispId(1053)]
        bool SelectModule([In] string argAuxProject, [Out] [In] ref string argModule);

        [DispId(1054)]
        bool BrowseRepository([Out] [In] ref string argRepositoryAddress);

        /// <summary>
        /// argRecursive is marshalled as a VARIANT_BOOL for IDispatch, and the listing comes back
        /// as an untyped object for the caller to cast.
        /// </summary>
        [DispId(1055)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_ListRepository([In] string argRepositoryAddress, [In] string argPath, [In] bool argRecursive);

        [DispId(1056)]
        int Download([In] string argRepositoryAddress, [In] string argFileName, [In] string argLocalDirectory);

        [DispId(1057)]
        int ShallowCheckOut([In] string argRepositoryAddress, [In] string argPath, [In] string argLocalDirectory);

        [DispId(1058)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string Commit([In] string argRepositoryAddress, [In] string argLocalDirectory, [In] string argComment,
            [In] object argFileNames);

        [DispId(1059)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Resolve([In] string argLocalDirectory, [In] object argFileNames);

        [DispId(1060)]
        int Update([In] string argRepositoryAddress, [In] string argLocalDirectory);

        [DispId(1061)]
        string Import([In] string argRepositoryAddress, [In] string argPath, [In] string argLocalDirectory,
            [In] string argComment);

        [DispId(1062)]
        string Export([In] string argRepositoryAddress, [In] string argPath, [In] string argLocalDirectory);

        [DispId(1063)]
        bool RepositoryPathExists([In] string argRepositoryAddress, [In] string argPath);

        [DispId(1064)]
        int CheckOut([In] string argRepositoryAddress, [In] string argPath, [In] string argLocalDirectory);

        [DispId(1065)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string AddFiles([In] string argRepositoryAddress, [In] string argLocalDirectory, [In] string argComment,
            [In] object argLocalFilePaths, [In] bool argCommit);

        [DispId(1066)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string DeleteInRepository([In] string argRepositoryAddress, [In] string argComment,
            [In] object argRepositoryPaths);

        [DispId(1067)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string Delete([In] string argRepositoryAddress, [In] object argLocalPaths);

        [DispId(1068)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string Revert([In] string argRepositoryAddress, [In] object argLocalPaths);

        [DispId(1069)]
        string Move([In] string argRepositoryAddress, [In] string argSrcPath, [In] string argDestPath);

        [DispId(1070)]
        bool IsUnderVersionControl([In] string argDirectory);

        /// <summary>
        /// ReloadOptions and SaveOptions take no arguments, so they act only on option state held
        /// by the COM object.
        /// </summary>
        [DispId(1071)]
        void ReloadOptions();

        [DispId(1072)]
        void SaveOptions();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1073)]
        void LoadDesignVaultsFromIni([In] object argReader, [In] string argSectionName);

        [DispId(1074)]
        bool CanCreateDesignVault();

        [DispId(1075)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateDesignVault();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1076)]
        object Internal_AddRegisteredDesignVault();

        [DispId(1077)]
        void ClearRegisteredDesignVaults();

        /// <summary>
        /// Index-based access paired with RegisteredDesignVaultCount. The valid index range is
        /// decided by the COM object, and nothing in this declaration checks it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1078)]
        object Internal_GetRegisteredDesignVault([In] int argI);

        [DispId(1079)]
        int RegisteredDesignVaultCount();

        [DispId(1080)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DesignVaultForFolder([In] string argDirectory);
    }
}
