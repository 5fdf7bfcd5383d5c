/*
 * Declares a late-bound COM view of a project object whose calls go through IDispatch by the
 * DispId on each member. The order of members here has no effect, but each DispId must match the
 * one the COM object expects. Members cover commands on lists of file names passed as a plain
 * object, get/set pairs for project settings, and Internal_ accessors that hand back untyped
 * objects for the caller to cast. Members marked EditorBrowsable Never stay callable but are
 * hidden from IntelliSense.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    /// <summary>
    /// ComImport with InterfaceIsIDispatch makes the runtime route every call through
    /// IDispatch::Invoke using the member's DispId. The Guid is the standard IDispatch interface
    /// identifier, shared by the sibling interfaces, so a cast to this type succeeds for any object
    /// exposing IDispatch, and a mismatch shows up at call time rather than at the cast.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IVcsProject
    {
        /// <summary>
        /// DispIds in this interface run consecutively from 1098 to 1154, and each one picks the
        /// method the COM object runs, so inserting or renumbering one redirects calls.
        /// </summary>
        [DispId(1098)]
        void LoadFromFile([In] string argFileName);

        [DispId(1099)]
        void SaveToFile([In] string argFileName);

        /// <summary>
        /// The vault argument is marshalled as an untyped VARIANT, so any object may be passed, and
        /// a wrong type only surfaces inside the COM call.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1100)]
        int GetProjPath([In] object argDesignVault);

        [DispId(1101)]
        int OpenProject();

        [DispId(1102)]
        int CloseProject();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1103)]
        int RemoveProject([In] object argFileNames, [In] string argComment);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1104)]
        int RunVcs([In] object argFileNames);

        /// <summary>
        /// Returns a typed ITransportSet while argThread is passed untyped. The WithPrefetch
        /// variant under DispId 1108 has the same signature and differs only in the DispId invoked.
        /// </summary>
        [DispId(1105)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ITransportSet Internal_GetStatus([In] string argFileName, [In] object argThread);

        [DispId(1106)]
        int Properties([In] string argFileName);

        [DispId(1107)]
        int Diff([In] string argFileName);

        [DispId(1108)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ITransportSet Internal_GetStatusWithPrefetch([In] string argFileName, [In] object argThread);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1109)]
        int CheckIn([In] object argFileNames, [In] string argComment);

        [DispId(1110)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int CheckInKeep([In] object argFileNames, [In] string argComment);

        [DispId(1111)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Lock([In] object argFileNames, [In] string argComment);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1112)]
        int Remove([In] object argFileNames, [In] string argComment);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1113)]
        int Unlock([In] object argFileNames);

        [DispId(1114)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Get([In] object argFileNames);

        [DispId(1115)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int History([In] object argFileNames);

        [DispId(1116)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Update([In] object argFileNames, [In] bool argForce);

        [DispId(1117)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Commit([In] object argFileNames, [In] string argComment);

        [DispId(1118)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Resolve([In] object argFileNames);

        /// <summary>
        /// Returns object rather than an interface type, so the caller has to cast or late-bind the
        /// result to use it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1119)]
        object Internal_GetRevisions([In] string argFileName, [In] object argThread);

        [DispId(1120)]
        int GetRevision([In] string argFileName, [In] string argRevision, [In] string argRevisionFileName);

        [DispId(1121)]
        int Rename([In] string argOldName, [In] string argNewName);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1122)]
        int GetCommandOptions([In] int argCommand);

        [DispId(1123)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool SupportsCommand([In] int argCommand, [In] string argFileName);

        /// <summary>
        /// These accessors are declared as methods, each with its own DispId, so they are invoked
        /// as methods rather than as property gets or puts. UserName, ProjectName, LocalProj and
        /// AuxProj have both a getter and a setter, while Connected, UseCommit and CanCache are
        /// read-only.
        /// </summary>
        [DispId(1124)]
        bool GetConnected();

        [DispId(1125)]
        bool GetUseCommit();

        [DispId(1126)]
        string GetUserName();

        [DispId(1127)]
        string GetProjectName();

        [DispId(1128)]
        string GetLocalProj();

        [DispId(1129)]
        string GetAuxProj();

        [DispId(1130)]
        bool GetCanCache();

        [DispId(1131)]
        void SetUserName([In] string argValue);

        [DispId(1132)]
        void SetProjectName([In] string argValue);

        [DispId(1133)]
        void SetLocalProj([In] string argValue);

        [DispId(1134)]
        void SetAuxProj([In] string argValue);

        [DispId(1135)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string CheckoutProject([In] object argDesignVault, [In] string argPath, [In] string argLocalPath,
            [In] string argRelPath);

        [DispId(1136)]
        void LinkLocalFolder([In] string argLocalFolderFullPath);

        [DispId(1137)]
        void BringToDate([In] string argLocalFolderFullPath);

        [DispId(1138)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void InitializeAndAddFiles([In] IVCSAddFilesSettings argSettings);

        [DispId(1139)]
        string GetLocationInRepository([In] string argFullPath);

        [DispId(1140)]
        bool CanGetLocationInRepository();

        [DispId(1141)]
        string CheckoutProjectSilently();

        [DispId(1142)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void List([In] string argLocalFolderFullPath, [In] object argFileNames);

        [DispId(1143)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int CleanUp([In] object argFolders);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1144)]
        object Internal_GetProject();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1145)]
        void SetProject([In] object argProject);

        [DispId(1146)]
        string Export([In] string argFileName, [In] string argLocalDirectory);

        [DispId(1147)]
        string GetRepositoryRoot();

        [DispId(1148)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DesignVault();

        [DispId(1149)]
        string DesignVaultName();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1150)]
        int Internal_ProviderType();

        [DispId(1151)]
        bool IsThreadSafe();

        /// <summary>
        /// Delete and Revert return a string, while most other commands that take a list of file
        /// names return an int.
        /// </summary>
        [DispId(1152)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string Delete([In] object argFileNames);

        [DispId(1153)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string Revert([In] object argFileNames);

        /// <summary>
        /// Unlike every other parameter here, argFileName carries no [In] attribute. For a by-value
        /// string the marshaller passes it inward anyway, so the call behaves the same.
        /// </summary>
        [DispId(1154)]
        string GetFilenameUniqueIDForRepository(string argFileName);
    }
}
