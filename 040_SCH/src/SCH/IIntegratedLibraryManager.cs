/*
 * Declares a dispatch-only COM automation contract for working with integrated, installed,
 * available and database-backed component libraries. It covers building, installing and extracting
 * libraries, locating components, models and datafiles, interactive browsing, and queries driven
 * by library identifiers. Every call is resolved through the DispId on each member, and these run
 * without gaps from 503274 to 503344 across 71 members. Many lookups return a string and also
 * report where the item was found through a ref string. Several enumerations pair a count method
 * with an accessor that takes an int index.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH
{
    /// <summary>
    /// InterfaceIsIDispatch makes the runtime route each member through IDispatch::Invoke using the
    /// DispId above it. The Guid is the standard IDispatch interface identifier, and every
    /// interface in these files carries the same one, so the DispIds are what tell members apart.
    /// Changing a DispId breaks existing callers.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIntegratedLibraryManager
    {
        /// <summary>
        /// EditorBrowsable Never only hides the member from editor completion; it stays callable.
        /// The project is passed as plain object, so nothing checks its type at compile time.
        /// </summary>
        [DispId(503274)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void CreateIntegratedLibrary(object argProject, string argnOutputPath, bool argInstall);

        [DispId(503275)]
        void ExtractSources(string argLibraryPath);

        [DispId(503276)]
        void ExtractSourcesToPath(string argLibraryPath, string argDestinationPath);

        [DispId(503277)]
        void InstallLibrary(string argLibraryPath);

        [DispId(503278)]
        void UninstallLibrary(string argLibraryPath);

        [DispId(503279)]
        void AddRemoveLibraries();

        [DispId(503280)]
        string GetAllParametersFromSourceLib(string argLibraryPath);

        [DispId(503281)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string ExtractSourcesToDatabaseLib(string argLibraryPath, object argDatabaseLib, string argnAbsoluteOutputPath, string argRelativeOutputPath);

        /// <summary>
        /// Returns a location and also writes the library it was found in into
        /// argFoundInLibraryPath, so the caller must pass a variable to receive it. The four
        /// methods that follow report through the same ref argument.
        /// </summary>
        [DispId(503282)]
        string GetComponentLocation(string argLibraryName, string argComponentName, ref string argFoundInLibraryPath);

        [DispId(503283)]
        string GetComponentLocationFromDatabase(string argLibraryName, string argTableName, string argDatabaseKeys, ref string argFoundInLibraryPath);

        [DispId(503284)]
        string GetComponentDatafileLocation(int argDatafileIndex, string argModelName, string argModelType, string argComponentName, string argComponentLibraryName, ref string argFoundInLibraryPath);

        [DispId(503285)]
        string GetDatabaseDatafileLocation(int argDatafileIndex, string argModelName, string argModelType, string argComponentKeys, string argTableName, string argDatabaseLibraryName, ref string argFoundInLibraryPath);

        [DispId(503286)]
        string FindDatafileInStandardLibs(string argDatafileEntityName, string argDatafileType, string argDatafileLocation, bool argForComponentInstance, ref string argFoundInLibraryPath);

        /// <summary>
        /// ModelName takes the same three selectors as ModelCount plus an int index, so a caller
        /// can get the count first and then ask for each name.
        /// </summary>
        [DispId(503287)]
        int ModelCount(string argComponentName, string argComponentLibraryName, string argModelType);

        [DispId(503288)]
        string ModelName(string argComponentName, string argComponentLibraryName, string argModelType, int argnIndex);

        /// <summary>
        /// All six arguments are ref, so values travel both in and out. The next three variants
        /// keep these six in the same order and add database table and keys, a ref part id, or
        /// both.
        /// </summary>
        [DispId(503289)]
        void BrowseForComponent(ref string argLibReference, ref string argSCHLibraryPath, ref string argSelModelName, ref string argSelModelLib, ref string argLibPath, ref string argModelType);

        [DispId(503290)]
        void BrowseForComponentCheckDBLibs(ref string argLibReference, ref string argSCHLibraryPath, ref string argSelModelName, ref string argSelModelLib, ref string argLibPath, ref string argModelType, ref string argDatabaseTable, ref string argDatabaseKeys);

        [DispId(503291)]
        void BrowseForComponentAndPart(ref string argLibReference, ref string argSCHLibraryPath, ref string argSelModelName, ref string argSelModelLib, ref string argLibPath, ref string argModelType, ref int argPartID);

        [DispId(503292)]
        void BrowseForComponentAndPartCheckDBLibs(ref string argLibReference, ref string argSCHLibraryPath, ref string argSelModelName, ref string argSelModelLib, ref string argLibPath, ref string argModelType, ref string argDatabaseTableName, ref string argDatabaseKeys, ref int argPartID);

        [DispId(503293)]
        void BrowseForDatafile(ref string argModelName, ref string argModelPath, ref string argLibPath, ref string argModelType, bool argForComponentInstance);

        [DispId(503294)]
        bool PlaceLibraryComponent(string argLibReference, string argLibraryPath, string argParameters);

        /// <summary>
        /// InstalledLibraryCount pairs with InstalledLibraryPath. AvailableLibraryCount pairs with
        /// AvailableLibraryPath and Internal_AvailableLibraryType. Each of those accessors takes an
        /// int index.
        /// </summary>
        [DispId(503295)]
        int InstalledLibraryCount();

        [DispId(503296)]
        string InstalledLibraryPath(int argnIndex);

        [DispId(503297)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void MakeCurrentProject(object argProject);

        [DispId(503298)]
        int AvailableLibraryCount();

        [DispId(503299)]
        string AvailableLibraryPath(int argLibraryIndex);

        [DispId(503300)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_AvailableLibraryType(int argLibraryIndex);

        [DispId(503301)]
        int GetComponentCount(string argLibraryPath);

        /// <summary>
        /// From here on, the component, model, datafile and parameter queries address items by
        /// library path, then component index, then model, datafile or parameter index in nesting
        /// order. For example, GetDatafilePath(path, 0, 1, 2) names datafile 2 of model 1 of
        /// component 0.
        /// </summary>
        [DispId(503302)]
        bool ComponentHasModelOfType(string argLibraryPath, int argComponentIndex, string argModelType);

        [DispId(503303)]
        string GetComponentName(string argLibraryPath, int argComponentIndex);

        [DispId(503304)]
        int GetModelCount(string argLibraryPath, int argComponentIndex);

        /// <summary>
        /// Internal_ members return object, so callers must cast the result before using it.
        /// </summary>
        [DispId(503305)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetModelType(string argLibraryPath, int argComponentIndex, int argModelIndex);

        [DispId(503306)]
        string GetModelName(string argLibraryPath, int argComponentIndex, int argModelIndex);

        [DispId(503307)]
        int GetDatafileEntityCount(string argLibraryPath, int argComponentIndex, int argModelIndex);

        [DispId(503308)]
        string GetDatafilePath(string argLibraryPath, int argComponentIndex, int argModelIndex, int argDatafileIndex);

        [DispId(503309)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetAvailableDBLibDocAtPath(string argLibraryPath);

        /// <summary>
        /// GetParametersForDBComponent takes a library name, while the two methods after it take a
        /// library path. All three take the same table name and database key string.
        /// </summary>
        [DispId(503310)]
        string GetParametersForDBComponent(string argLibraryName, string argTableName, string argDatabaseKeys);

        [DispId(503311)]
        string GetSchLibPathForDBComponent(string argLibraryPath, string argTableName, string argDatabaseKeys);

        [DispId(503312)]
        string GetSchLibRefForDBComponent(string argLibraryPath, string argTableName, string argDatabaseKeys);

        [DispId(503313)]
        string ParseDatabaseKeys(string argKeys, string argDelimiter);

        [DispId(503314)]
        bool IsParameterDatabaseKey(string argLibraryPath, string argDatabaseTableName, string argParameterName);

        [DispId(503315)]
        void UpdateCachedFileIfNecessary(string argCachedLibraryPath);

        /// <summary>
        /// Returns a bool and writes the cached full path into the ref argument.
        /// GetWorkingFileNameFromCacheFileName maps in the other direction, from a cache file name
        /// to a working one.
        /// </summary>
        [DispId(503316)]
        bool GetCachedFullFilePathFromExplicitFileName(string argRepositoryURL, string argExplicitFileName, ref string argCachedFileName);

        [DispId(503317)]
        string GetWorkingFileNameFromCacheFileName(string argCacheFileName);

        [DispId(503318)]
        string GetFirstLibraryFullPathForLibRef(string argDirectory, string argLibRef, string argExtension);

        [DispId(503319)]
        int GetParameterCount(string argLibraryPath, int argComponentIndex);

        [DispId(503320)]
        string GetParameterName(string argLibraryPath, int argComponentIndex, int argParameterIndex);

        [DispId(503321)]
        string GetParameterValue(string argLibraryPath, int argComponentIndex, int argParameterIndex);

        /// <summary>
        /// Each method from here through GetLifeCycleState leads with an int argLibIdentifierKind
        /// and a library identifier string. In the Browse members that identifier is ref, except in
        /// BrowseSymbolRevision, so it may come back changed. The Browse members also return a bool
        /// with out strings carrying their results.
        /// </summary>
        [DispId(503322)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string GetComponentPlacementParameters(int argLibIdentifierKind, string argLibraryIdentifier, string argDesignItemID);

        [DispId(503323)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string FindComponentLibraryPath(int argLibIdentifierKind, string argLibraryIdentifier, string argDesignItemID);

        [DispId(503324)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string FindComponentDisplayPath(int argLibIdentifierKind, string argLibraryIdentifier, string argDesignItemID);

        [DispId(503325)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool FindComponentSymbol(int argLibIdentifierKind, string argLibraryIdentifier, string argDesignItemID, out string argSymbolLibraryPath, out string argSymbolReference);

        [DispId(503326)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string FindModelLibraryPath(int argLibIdentifierKind, string argLibraryIdentifier, string argDesignItemID, string argModelName, string argModelType);

        [DispId(503327)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string FindDatafileEntitySourceLibraryPath(int argLibIdentifierKind, string argLibraryIdentifier, string argDatafileEntityName, string argDatafileType);

        [DispId(503328)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string FindDatafileEntityLibraryPath(int argLibIdentifierKind, string argLibraryIdentifier, string argDatafileEntityName, string argDatafileType);

        [DispId(503329)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool FindLibraryInformation(int argLibIdentifierKind, string argLibraryIdentifier, string argDesignItemID, out string argLibraryPath, out string argDBTableName);

        /// <summary>
        /// argModelName is ref but argModelType is passed by value, so only the name can come back
        /// altered. The symbol reference, symbol library path and model library path are out and
        /// carry no input.
        /// </summary>
        [DispId(503330)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool BrowseComponent(int argLibIdentifierKind, ref string argLibraryIdentifier, ref string argDesignItemID, ref int argPartID, out string argSymbolReference, out string argSymbolLibraryPath, ref string argModelName, string argModelType, out string argModelLibraryPath);

        [DispId(503331)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool BrowseSymbol(int argLibIdentifierKind, ref string argLibraryIdentifier, ref string argDesignItemID, out string argSymbolReference, out string argSymbolLibraryPath);

        [DispId(503332)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool BrowseModel(int argLibIdentifierKind, ref string argLibraryIdentifier, ref string argDesignItemID, ref string argModelName, string argModelType, out string argModelLibraryPath);

        [DispId(503333)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool BrowseDatafileEntity(int argLibIdentifierKind, ref string argLibraryIdentifier, ref string argDatafileEntityName, string argDatafileType, out string argDatafilePath);

        /// <summary>
        /// Matches BrowseDatafileEntity except for the extra bool argUseIntAndDBLibrary, which the
        /// two datafile path finders after it also take as their last argument.
        /// </summary>
        [DispId(503334)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool BrowseDatafileEntityInDatafile(int argLibIdentifierKind, ref string argLibraryIdentifier, ref string argDatafileEntityName, string argDatafileType, out string argDatafilePath, bool argUseIntAndDBLibrary);

        [DispId(503335)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string FindDatafileEntitySourceDatafilePath(int argLibIdentifierKind, string argLibraryIdentifier, string argDatafileEntityName, string argDatafileType, bool argUseIntAndDBLibrary);

        [DispId(503336)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string FindDatafileEntityDatafilePath(int argLibIdentifierKind, string argLibraryIdentifier, string argDatafileEntityName, string argDatafileType, bool argUseIntAndDBLibrary);

        [DispId(503337)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool BrowseSymbolRevision(int argLibIdentifierKind, string argLibraryIdentifier, ref string argDesignItemID, out string argSymbolReference, out string argSymbolLibraryPath, out string argRevisionStatus);

        /// <summary>
        /// The revisions come back as a single string through the out argument, not as a
        /// collection.
        /// </summary>
        [DispId(503338)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool GetOrderedRevisionList(int argLibIdentifierKind, string argLibraryIdentifier, string argDesignItemID, out string argCommaTextList);

        [DispId(503339)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool FindComponentDesignItemDeviceSheet(int argLibIdentifierKind, string argLibraryIdentifier, string argDesignItemID, out string argDeviceSheetPath);

        [DispId(503340)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetModel(string argLibraryPath, int argComponentIndex, int argModelIndex);

        [DispId(503341)]
        string ExtractSourcesToDesignItemManager(string argLibraryPath, string argDestinationPath, out string argParameters);

        [DispId(503342)]
        string GetDatabaseModelFullLibPath(string argDatabaseLibraryPath, string argLibPath, string argModelName, string argModelType);

        [DispId(503343)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string GetLifeCycleState(int argLibIdentifierKind, string argLibraryIdentifier, string argDesignItemID);

        /// <summary>
        /// Looks up by file name alone and returns a design item id and a library identifier
        /// through out arguments. That is the same pair the kind-based methods above take as input.
        /// </summary>
        [DispId(503344)]
        bool FindDeviceSheetByFileName(string argFileName, out string argDesignItemID, out string argLibraryIdentifier);
    }
}
