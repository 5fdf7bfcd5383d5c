/*
 * Adapts IIntegratedLibraryManager to typed arguments and results. Most methods convert an
 * EDP.TLibIdentifierKind to int, forward it with the library identifier and item or entity names,
 * and return the manager's string or bool unchanged; out and ref parameters are bound straight to
 * the inner call. Projects and database library documents go down as plain objects. Object results
 * are narrowed with as casts to IModelType, IModel or EDP.IDatabaseLibDocument, giving null when
 * the type does not match. No state is kept in this class.
 */
namespace SCH
{
  public static class IIntegratedLibraryManagerHelper
  {
    /// <summary>
    /// argProject is passed as a plain object and the other two arguments unchanged. Nothing is
    /// returned, so success is not reported back through this helper.
    /// </summary>
    public static void CreateIntegratedLibrary(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.IProject argProject, string argnOutputPath, bool argInstall)
    {
      object _argProject = (object) argProject;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      integratedlibrarymanagerIntf.CreateIntegratedLibrary(_argProject, argnOutputPath, argInstall);
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
    }

    /// <summary>
    /// Only argDatabaseLib is converted. The returned string is the manager's result as is, with no
    /// null or empty check.
    /// </summary>
    public static string ExtractSourcesToDatabaseLib(this IIntegratedLibraryManager integratedlibrarymanagerIntf, string argLibraryPath, EDP.IDatabaseLibDocument argDatabaseLib, string argnAbsoluteOutputPath, string argRelativeOutputPath)
    {
      object _argDatabaseLib = (object) argDatabaseLib;
      return integratedlibrarymanagerIntf.ExtractSourcesToDatabaseLib(argLibraryPath, _argDatabaseLib, argnAbsoluteOutputPath, argRelativeOutputPath);
    }

    /// <summary>
    /// Same shape as IDeviceSheetManagerHelper.MakeCurrentProject: the typed project reaches the
    /// manager as an object.
    /// </summary>
    public static void MakeCurrentProject(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.IProject argProject)
    {
      object _argProject = (object) argProject;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      integratedlibrarymanagerIntf.MakeCurrentProject(_argProject);
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
    }

    public static TLibraryType AvailableLibraryType(this IIntegratedLibraryManager integratedlibrarymanagerIntf, int argLibraryIndex)
    {
      // Converts the raw result for argLibraryIndex to TLibraryType with no range check, so a
      // number with no named member is kept as is.
      return (TLibraryType) integratedlibrarymanagerIntf.Internal_AvailableLibraryType(argLibraryIndex);
    }

    /// <summary>
    /// Components and models are addressed by position within the library at argLibraryPath, and a
    /// result that is not an IModelType becomes null.
    /// </summary>
    public static IModelType GetModelType(this IIntegratedLibraryManager integratedlibrarymanagerIntf, string argLibraryPath, int argComponentIndex, int argModelIndex)
    {
      IModelType _GetModelType;
      _GetModelType = integratedlibrarymanagerIntf.Internal_GetModelType(argLibraryPath, argComponentIndex, argModelIndex) as IModelType;
      return _GetModelType;
    }

    /// <summary>
    /// Returns null both when the manager yields null and when its result is not an
    /// EDP.IDatabaseLibDocument, so callers cannot tell these two cases apart.
    /// </summary>
    public static EDP.IDatabaseLibDocument GetAvailableDBLibDocAtPath(this IIntegratedLibraryManager integratedlibrarymanagerIntf, string argLibraryPath)
    {
      EDP.IDatabaseLibDocument _GetAvailableDBLibDocAtPath;
      _GetAvailableDBLibDocAtPath = integratedlibrarymanagerIntf.Internal_GetAvailableDBLibDocAtPath(argLibraryPath) as EDP.IDatabaseLibDocument;
      return _GetAvailableDBLibDocAtPath;
    }

    public static string GetComponentPlacementParameters(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, string argLibraryIdentifier, string argDesignItemID)
    {
      // The enum goes down as its underlying number, so changing the numeric value of a
      // TLibIdentifierKind member changes what the manager is asked for. The same conversion is
      // repeated in every method below that takes argLibIdentifierKind.
      int _argLibIdentifierKind = (int) argLibIdentifierKind;
      return integratedlibrarymanagerIntf.GetComponentPlacementParameters(_argLibIdentifierKind, argLibraryIdentifier, argDesignItemID);
    }

    /// <summary>
    /// This method and FindComponentDisplayPath take the same three arguments and differ only in
    /// which manager member they call.
    /// </summary>
    public static string FindComponentLibraryPath(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, string argLibraryIdentifier, string argDesignItemID)
    {
      int _argLibIdentifierKind = (int) argLibIdentifierKind;
      return integratedlibrarymanagerIntf.FindComponentLibraryPath(_argLibIdentifierKind, argLibraryIdentifier, argDesignItemID);
    }

    public static string FindComponentDisplayPath(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, string argLibraryIdentifier, string argDesignItemID)
    {
      int _argLibIdentifierKind = (int) argLibIdentifierKind;
      return integratedlibrarymanagerIntf.FindComponentDisplayPath(_argLibIdentifierKind, argLibraryIdentifier, argDesignItemID);
    }

    /// <summary>
    /// argSymbolLibraryPath and argSymbolReference are bound directly to the inner out parameters,
    /// so they are assigned by that call whether it returns true or false.
    /// </summary>
    public static bool FindComponentSymbol(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, string argLibraryIdentifier, string argDesignItemID, out string argSymbolLibraryPath, out string argSymbolReference)
    {
      int _argLibIdentifierKind = (int) argLibIdentifierKind;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      return integratedlibrarymanagerIntf.FindComponentSymbol(_argLibIdentifierKind, argLibraryIdentifier, argDesignItemID, out argSymbolLibraryPath, out argSymbolReference);
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
    }

    /// <summary>
    /// The model name and model type strings are forwarded unchanged along with the component's
    /// library identifier and design item ID.
    /// </summary>
    public static string FindModelLibraryPath(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, string argLibraryIdentifier, string argDesignItemID, string argModelName, string argModelType)
    {
      int _argLibIdentifierKind = (int) argLibIdentifierKind;
      return integratedlibrarymanagerIntf.FindModelLibraryPath(_argLibIdentifierKind, argLibraryIdentifier, argDesignItemID, argModelName, argModelType);
    }

    /// <summary>
    /// This Source variant and the plain variant below take identical arguments but call different
    /// manager members.
    /// </summary>
    public static string FindDatafileEntitySourceLibraryPath(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, string argLibraryIdentifier, string argDatafileEntityName, string argDatafileType)
    {
      int _argLibIdentifierKind = (int) argLibIdentifierKind;
      return integratedlibrarymanagerIntf.FindDatafileEntitySourceLibraryPath(_argLibIdentifierKind, argLibraryIdentifier, argDatafileEntityName, argDatafileType);
    }

    public static string FindDatafileEntityLibraryPath(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, string argLibraryIdentifier, string argDatafileEntityName, string argDatafileType)
    {
      int _argLibIdentifierKind = (int) argLibIdentifierKind;
      return integratedlibrarymanagerIntf.FindDatafileEntityLibraryPath(_argLibIdentifierKind, argLibraryIdentifier, argDatafileEntityName, argDatafileType);
    }

    /// <summary>
    /// Returns the library path and database table name through out parameters that are bound
    /// straight to the manager's call.
    /// </summary>
    public static bool FindLibraryInformation(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, string argLibraryIdentifier, string argDesignItemID, out string argLibraryPath, out string argDBTableName)
    {
      int _argLibIdentifierKind = (int) argLibIdentifierKind;
      return integratedlibrarymanagerIntf.FindLibraryInformation(_argLibIdentifierKind, argLibraryIdentifier, argDesignItemID, out argLibraryPath, out argDBTableName);
    }

    /// <summary>
    /// The manager reads the ref arguments and can overwrite them, so after return the caller sees
    /// any new library identifier, design item, part ID or model name. The three out strings are
    /// assigned by the inner call.
    /// </summary>
    public static bool BrowseComponent(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, ref string argLibraryIdentifier, ref string argDesignItemID, ref int argPartID, out string argSymbolReference, out string argSymbolLibraryPath, ref string argModelName, string argModelType, out string argModelLibraryPath)
    {
      int _argLibIdentifierKind = (int) argLibIdentifierKind;
      return integratedlibrarymanagerIntf.BrowseComponent(_argLibIdentifierKind, ref argLibraryIdentifier, ref argDesignItemID, ref argPartID, out argSymbolReference, out argSymbolLibraryPath, ref argModelName, argModelType, out argModelLibraryPath);
    }

    /// <summary>
    /// A narrower form of BrowseComponent for the symbol alone, with two ref strings in and two out
    /// strings back.
    /// </summary>
    public static bool BrowseSymbol(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, ref string argLibraryIdentifier, ref string argDesignItemID, out string argSymbolReference, out string argSymbolLibraryPath)
    {
      int _argLibIdentifierKind = (int) argLibIdentifierKind;
      return integratedlibrarymanagerIntf.BrowseSymbol(_argLibIdentifierKind, ref argLibraryIdentifier, ref argDesignItemID, out argSymbolReference, out argSymbolLibraryPath);
    }

    /// <summary>
    /// argModelType is passed by value while argModelName is passed by ref, so only the model name
    /// can change on return.
    /// </summary>
    public static bool BrowseModel(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, ref string argLibraryIdentifier, ref string argDesignItemID, ref string argModelName, string argModelType, out string argModelLibraryPath)
    {
      int _argLibIdentifierKind = (int) argLibIdentifierKind;
      return integratedlibrarymanagerIntf.BrowseModel(_argLibIdentifierKind, ref argLibraryIdentifier, ref argDesignItemID, ref argModelName, argModelType, out argModelLibraryPath);
    }

    /// <summary>
    /// argDatafileType is passed by value, while the library identifier and entity name can come
    /// back changed through ref.
    /// </summary>
    public static bool BrowseDatafileEntity(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, ref string argLibraryIdentifier, ref string argDatafileEntityName, string argDatafileType, out string argDatafilePath)
    {
      int _argLibIdentifierKind = (int) argLibIdentifierKind;
      return integratedlibrarymanagerIntf.BrowseDatafileEntity(_argLibIdentifierKind, ref argLibraryIdentifier, ref argDatafileEntityName, argDatafileType, out argDatafilePath);
    }

    /// <summary>
    /// Same as BrowseDatafileEntity, plus the argUseIntAndDBLibrary flag, which is forwarded
    /// unchanged.
    /// </summary>
    public static bool BrowseDatafileEntityInDatafile(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, ref string argLibraryIdentifier, ref string argDatafileEntityName, string argDatafileType, out string argDatafilePath, bool argUseIntAndDBLibrary)
    {
      int _argLibIdentifierKind = (int) argLibIdentifierKind;
      return integratedlibrarymanagerIntf.BrowseDatafileEntityInDatafile(_argLibIdentifierKind, ref argLibraryIdentifier, ref argDatafileEntityName, argDatafileType, out argDatafilePath, argUseIntAndDBLibrary);
    }

    /// <summary>
    /// This Source variant and the plain variant below again take identical arguments, including
    /// the argUseIntAndDBLibrary flag.
    /// </summary>
    public static string FindDatafileEntitySourceDatafilePath(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, string argLibraryIdentifier, string argDatafileEntityName, string argDatafileType, bool argUseIntAndDBLibrary)
    {
      int _argLibIdentifierKind = (int) argLibIdentifierKind;
      return integratedlibrarymanagerIntf.FindDatafileEntitySourceDatafilePath(_argLibIdentifierKind, argLibraryIdentifier, argDatafileEntityName, argDatafileType, argUseIntAndDBLibrary);
    }

    public static string FindDatafileEntityDatafilePath(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, string argLibraryIdentifier, string argDatafileEntityName, string argDatafileType, bool argUseIntAndDBLibrary)
    {
      int _argLibIdentifierKind = (int) argLibIdentifierKind;
      return integratedlibrarymanagerIntf.FindDatafileEntityDatafilePath(_argLibIdentifierKind, argLibraryIdentifier, argDatafileEntityName, argDatafileType, argUseIntAndDBLibrary);
    }

    /// <summary>
    /// Unlike in BrowseSymbol, argLibraryIdentifier is passed by value here, so only the design
    /// item ID can change. The revision status comes back as an out string.
    /// </summary>
    public static bool BrowseSymbolRevision(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, string argLibraryIdentifier, ref string argDesignItemID, out string argSymbolReference, out string argSymbolLibraryPath, out string argRevisionStatus)
    {
      int _argLibIdentifierKind = (int) argLibIdentifierKind;
      return integratedlibrarymanagerIntf.BrowseSymbolRevision(_argLibIdentifierKind, argLibraryIdentifier, ref argDesignItemID, out argSymbolReference, out argSymbolLibraryPath, out argRevisionStatus);
    }

    /// <summary>
    /// The revision list comes back as one string in argCommaTextList, and this helper does not
    /// split it.
    /// </summary>
    public static bool GetOrderedRevisionList(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, string argLibraryIdentifier, string argDesignItemID, out string argCommaTextList)
    {
      int _argLibIdentifierKind = (int) argLibIdentifierKind;
      return integratedlibrarymanagerIntf.GetOrderedRevisionList(_argLibIdentifierKind, argLibraryIdentifier, argDesignItemID, out argCommaTextList);
    }

    /// <summary>
    /// The device sheet path arrives through the out parameter, and the bool is the manager's
    /// result unchanged.
    /// </summary>
    public static bool FindComponentDesignItemDeviceSheet(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, string argLibraryIdentifier, string argDesignItemID, out string argDeviceSheetPath)
    {
      int _argLibIdentifierKind = (int) argLibIdentifierKind;
      return integratedlibrarymanagerIntf.FindComponentDesignItemDeviceSheet(_argLibIdentifierKind, argLibraryIdentifier, argDesignItemID, out argDeviceSheetPath);
    }

    /// <summary>
    /// Takes the same library path and indices as GetModelType but narrows the result to IModel,
    /// giving null on a mismatch.
    /// </summary>
    public static IModel GetModel(this IIntegratedLibraryManager integratedlibrarymanagerIntf, string argLibraryPath, int argComponentIndex, int argModelIndex)
    {
      IModel _GetModel;
      _GetModel = integratedlibrarymanagerIntf.Internal_GetModel(argLibraryPath, argComponentIndex, argModelIndex) as IModel;
      return _GetModel;
    }

    /// <summary>
    /// The life cycle state is returned as the manager's string, with no parsing here.
    /// </summary>
    public static string GetLifeCycleState(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, string argLibraryIdentifier, string argDesignItemID)
    {
      int _argLibIdentifierKind = (int) argLibIdentifierKind;
      return integratedlibrarymanagerIntf.GetLifeCycleState(_argLibIdentifierKind, argLibraryIdentifier, argDesignItemID);
    }
  } // of IIntegratedLibraryManagerHelper

} // of namespace SCH
