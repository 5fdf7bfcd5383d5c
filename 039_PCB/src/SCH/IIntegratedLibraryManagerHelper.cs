/*
 * Typed front end to IIntegratedLibraryManager, which is called here with object and int
 * arguments. Two patterns repeat: EDP.TLibIdentifierKind values become their underlying int before
 * forwarding and typed objects are widened to object, while Internal_ results come back narrowed
 * with as or cast to an enum. Path lookups return the interface's string directly; Browse methods
 * and several Find methods return a Boolean and hand values back through ref and out parameters,
 * which land straight in the caller's variables.
 */
using SCH;
using System;
using System.Windows.Forms;

namespace SCH
{
    using EDP;

    public static class IIntegratedLibraryManagerHelper
    {
        /// <summary>
        /// The project is widened to object before the call; argnOutputPath and argInstall go
        /// through untouched.
        /// </summary>
        public static void CreateIntegratedLibrary(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.IProject argProject, System.String argnOutputPath, Boolean argInstall)
        {
            object project = (object)(argProject);
            integratedlibrarymanagerIntf.CreateIntegratedLibrary(project, argnOutputPath, argInstall);
        }// CreateIntegratedLibrary()
        /// <summary>
        /// Returns the interface's string as is; only the database library document is widened, and
        /// the three paths pass through unchanged.
        /// </summary>
        public static System.String ExtractSourcesToDatabaseLib(this IIntegratedLibraryManager integratedlibrarymanagerIntf, System.String argLibraryPath, EDP.IDatabaseLibDocument argDatabaseLib, System.String argnAbsoluteOutputPath, System.String argRelativeOutputPath)
        {
            object databaseLib = (object)(argDatabaseLib);
            return integratedlibrarymanagerIntf.ExtractSourcesToDatabaseLib(argLibraryPath, databaseLib, argnAbsoluteOutputPath, argRelativeOutputPath);
        }// ExtractSourcesToDatabaseLib()
        /// <summary>
        /// Same pattern as the device sheet manager's MakeCurrentProject: the project reference is
        /// widened to object and forwarded, so a null project reaches the interface as null.
        /// </summary>
        public static void MakeCurrentProject(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.IProject argProject)
        {
            object project = (object)(argProject);
            integratedlibrarymanagerIntf.MakeCurrentProject(project);
        }// MakeCurrentProject()
        /// <summary>
        /// The int from the interface is cast to TLibraryType without validation, so a number with
        /// no named member still yields a TLibraryType holding that number, for example 99 becomes
        /// (TLibraryType)99 rather than an exception.
        /// </summary>
        public static TLibraryType AvailableLibraryType(this IIntegratedLibraryManager integratedlibrarymanagerIntf, System.Int32 argLibraryIndex)
        {
            int result = integratedlibrarymanagerIntf.Internal_AvailableLibraryType(argLibraryIndex);
            return (TLibraryType)(result);
        }// AvailableLibraryType()
        /// <summary>
        /// Library path, component index and model index are forwarded as given; the result is
        /// narrowed with as, so anything that is not an IModelType comes back as null.
        /// </summary>
        public static IModelType GetModelType(this IIntegratedLibraryManager integratedlibrarymanagerIntf, System.String argLibraryPath, System.Int32 argComponentIndex, System.Int32 argModelIndex)
        {
            return integratedlibrarymanagerIntf.Internal_GetModelType(argLibraryPath, argComponentIndex, argModelIndex) as IModelType;
        }// GetModelType()
        /// <summary>
        /// Narrowed with as: a result that is not an EDP.IDatabaseLibDocument, or no result, gives
        /// null.
        /// </summary>
        public static EDP.IDatabaseLibDocument GetAvailableDBLibDocAtPath(this IIntegratedLibraryManager integratedlibrarymanagerIntf, System.String argLibraryPath)
        {
            return integratedlibrarymanagerIntf.Internal_GetAvailableDBLibDocAtPath(argLibraryPath) as EDP.IDatabaseLibDocument;
        }// GetAvailableDBLibDocAtPath()
        public static System.String GetComponentPlacementParameters(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, System.String argLibraryIdentifier, System.String argDesignItemID)
        {
            // Converting the enum to int passes its underlying numeric value, so the interface
            // receives a number rather than the enum type; the same conversion opens every method
            // here that takes argLibIdentifierKind.
            int libIdentifierKind = (int)(argLibIdentifierKind);
            return integratedlibrarymanagerIntf.GetComponentPlacementParameters(libIdentifierKind, argLibraryIdentifier, argDesignItemID);
        }// GetComponentPlacementParameters()
        /// <summary>
        /// Returns the interface's string directly, with no null or empty check on the inputs or
        /// the output.
        /// </summary>
        public static System.String FindComponentLibraryPath(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, System.String argLibraryIdentifier, System.String argDesignItemID)
        {
            int libIdentifierKind = (int)(argLibIdentifierKind);
            return integratedlibrarymanagerIntf.FindComponentLibraryPath(libIdentifierKind, argLibraryIdentifier, argDesignItemID);
        }// FindComponentLibraryPath()
        /// <summary>
        /// Differs from FindComponentLibraryPath only in the interface member it calls; arguments
        /// and return handling are identical.
        /// </summary>
        public static System.String FindComponentDisplayPath(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, System.String argLibraryIdentifier, System.String argDesignItemID)
        {
            int libIdentifierKind = (int)(argLibIdentifierKind);
            return integratedlibrarymanagerIntf.FindComponentDisplayPath(libIdentifierKind, argLibraryIdentifier, argDesignItemID);
        }// FindComponentDisplayPath()
        /// <summary>
        /// The out strings are written directly by the interface call, so their values after a
        /// false return are whatever that member leaves in them.
        /// </summary>
        public static Boolean FindComponentSymbol(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, System.String argLibraryIdentifier, System.String argDesignItemID, out System.String argSymbolLibraryPath, out System.String argSymbolReference)
        {
            int libIdentifierKind = (int)(argLibIdentifierKind);
            return integratedlibrarymanagerIntf.FindComponentSymbol(libIdentifierKind, argLibraryIdentifier, argDesignItemID, out argSymbolLibraryPath, out argSymbolReference);
        }// FindComponentSymbol()
        /// <summary>
        /// Adds model name and model type to the component lookup; both strings are forwarded
        /// verbatim.
        /// </summary>
        public static System.String FindModelLibraryPath(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, System.String argLibraryIdentifier, System.String argDesignItemID, System.String argModelName, System.String argModelType)
        {
            int libIdentifierKind = (int)(argLibIdentifierKind);
            return integratedlibrarymanagerIntf.FindModelLibraryPath(libIdentifierKind, argLibraryIdentifier, argDesignItemID, argModelName, argModelType);
        }// FindModelLibraryPath()
        /// <summary>
        /// Source-library variant of FindDatafileEntityLibraryPath, with the same arguments and
        /// conversion but a different interface member.
        /// </summary>
        public static System.String FindDatafileEntitySourceLibraryPath(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, System.String argLibraryIdentifier, System.String argDatafileEntityName, System.String argDatafileType)
        {
            int libIdentifierKind = (int)(argLibIdentifierKind);
            return integratedlibrarymanagerIntf.FindDatafileEntitySourceLibraryPath(libIdentifierKind, argLibraryIdentifier, argDatafileEntityName, argDatafileType);
        }// FindDatafileEntitySourceLibraryPath()
        /// <summary>
        /// Takes a datafile entity name and type instead of a design item ID; the string result is
        /// returned directly.
        /// </summary>
        public static System.String FindDatafileEntityLibraryPath(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, System.String argLibraryIdentifier, System.String argDatafileEntityName, System.String argDatafileType)
        {
            int libIdentifierKind = (int)(argLibIdentifierKind);
            return integratedlibrarymanagerIntf.FindDatafileEntityLibraryPath(libIdentifierKind, argLibraryIdentifier, argDatafileEntityName, argDatafileType);
        }// FindDatafileEntityLibraryPath()
        /// <summary>
        /// On return, argLibraryPath and argDBTableName hold whatever the interface member wrote;
        /// the Boolean comes straight from it.
        /// </summary>
        public static Boolean FindLibraryInformation(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, System.String argLibraryIdentifier, System.String argDesignItemID, out System.String argLibraryPath, out System.String argDBTableName)
        {
            int libIdentifierKind = (int)(argLibIdentifierKind);
            return integratedlibrarymanagerIntf.FindLibraryInformation(libIdentifierKind, argLibraryIdentifier, argDesignItemID, out argLibraryPath, out argDBTableName);
        }// FindLibraryInformation()
        /// <summary>
        /// Widest browse call: library identifier, design item ID, part ID and model name are ref,
        /// so the caller's current values go in and any values the interface writes replace them,
        /// while symbol reference, symbol library path and model library path are out only.
        /// argModelType is the only string here passed by value.
        /// </summary>
        public static Boolean BrowseComponent(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, ref System.String argLibraryIdentifier, ref System.String argDesignItemID, ref System.Int32 argPartID, out System.String argSymbolReference, out System.String argSymbolLibraryPath, ref System.String argModelName, System.String argModelType, out System.String argModelLibraryPath)
        {
            int libIdentifierKind = (int)(argLibIdentifierKind);
            return integratedlibrarymanagerIntf.BrowseComponent(libIdentifierKind, ref argLibraryIdentifier, ref argDesignItemID, ref argPartID, out argSymbolReference, out argSymbolLibraryPath, ref argModelName, argModelType, out argModelLibraryPath);
        }// BrowseComponent()
        /// <summary>
        /// Symbol-only form of BrowseComponent: identifier and design item ID are ref, symbol
        /// reference and path are out.
        /// </summary>
        public static Boolean BrowseSymbol(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, ref System.String argLibraryIdentifier, ref System.String argDesignItemID, out System.String argSymbolReference, out System.String argSymbolLibraryPath)
        {
            int libIdentifierKind = (int)(argLibIdentifierKind);
            return integratedlibrarymanagerIntf.BrowseSymbol(libIdentifierKind, ref argLibraryIdentifier, ref argDesignItemID, out argSymbolReference, out argSymbolLibraryPath);
        }// BrowseSymbol()
        /// <summary>
        /// Model form: identifier, design item ID and model name are ref; argModelType is input
        /// only and the library path comes back through out.
        /// </summary>
        public static Boolean BrowseModel(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, ref System.String argLibraryIdentifier, ref System.String argDesignItemID, ref System.String argModelName, System.String argModelType, out System.String argModelLibraryPath)
        {
            int libIdentifierKind = (int)(argLibIdentifierKind);
            return integratedlibrarymanagerIntf.BrowseModel(libIdentifierKind, ref argLibraryIdentifier, ref argDesignItemID, ref argModelName, argModelType, out argModelLibraryPath);
        }// BrowseModel()
        /// <summary>
        /// Identifier and entity name are ref, so the call can replace them; the datafile path is
        /// out.
        /// </summary>
        public static Boolean BrowseDatafileEntity(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, ref System.String argLibraryIdentifier, ref System.String argDatafileEntityName, System.String argDatafileType, out System.String argDatafilePath)
        {
            int libIdentifierKind = (int)(argLibIdentifierKind);
            return integratedlibrarymanagerIntf.BrowseDatafileEntity(libIdentifierKind, ref argLibraryIdentifier, ref argDatafileEntityName, argDatafileType, out argDatafilePath);
        }// BrowseDatafileEntity()
        /// <summary>
        /// Same as BrowseDatafileEntity plus argUseIntAndDBLibrary, forwarded as the last argument
        /// without change.
        /// </summary>
        public static Boolean BrowseDatafileEntityInDatafile(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, ref System.String argLibraryIdentifier, ref System.String argDatafileEntityName, System.String argDatafileType, out System.String argDatafilePath, System.Boolean argUseIntAndDBLibrary)
        {
            int libIdentifierKind = (int)(argLibIdentifierKind);
            return integratedlibrarymanagerIntf.BrowseDatafileEntityInDatafile(libIdentifierKind, ref argLibraryIdentifier, ref argDatafileEntityName, argDatafileType, out argDatafilePath, argUseIntAndDBLibrary);
        }// BrowseDatafileEntityInDatafile()
        /// <summary>
        /// argUseIntAndDBLibrary is passed through as given and the result string is returned
        /// unaltered.
        /// </summary>
        public static System.String FindDatafileEntitySourceDatafilePath(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, System.String argLibraryIdentifier, System.String argDatafileEntityName, System.String argDatafileType, System.Boolean argUseIntAndDBLibrary)
        {
            int libIdentifierKind = (int)(argLibIdentifierKind);
            return integratedlibrarymanagerIntf.FindDatafileEntitySourceDatafilePath(libIdentifierKind, argLibraryIdentifier, argDatafileEntityName, argDatafileType, argUseIntAndDBLibrary);
        }// FindDatafileEntitySourceDatafilePath()
        /// <summary>
        /// Non-source counterpart of FindDatafileEntitySourceDatafilePath with the same arguments
        /// and handling.
        /// </summary>
        public static System.String FindDatafileEntityDatafilePath(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, System.String argLibraryIdentifier, System.String argDatafileEntityName, System.String argDatafileType, System.Boolean argUseIntAndDBLibrary)
        {
            int libIdentifierKind = (int)(argLibIdentifierKind);
            return integratedlibrarymanagerIntf.FindDatafileEntityDatafilePath(libIdentifierKind, argLibraryIdentifier, argDatafileEntityName, argDatafileType, argUseIntAndDBLibrary);
        }// FindDatafileEntityDatafilePath()
        /// <summary>
        /// Unlike BrowseSymbol, the library identifier here is by value, so only the design item ID
        /// can be updated; the revision status is an extra out string.
        /// </summary>
        public static Boolean BrowseSymbolRevision(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, System.String argLibraryIdentifier, ref System.String argDesignItemID, out System.String argSymbolReference, out System.String argSymbolLibraryPath, out System.String argRevisionStatus)
        {
            int libIdentifierKind = (int)(argLibIdentifierKind);
            return integratedlibrarymanagerIntf.BrowseSymbolRevision(libIdentifierKind, argLibraryIdentifier, ref argDesignItemID, out argSymbolReference, out argSymbolLibraryPath, out argRevisionStatus);
        }// BrowseSymbolRevision()
        /// <summary>
        /// The revision list comes back as a single string through argCommaTextList; the wrapper
        /// does not split it.
        /// </summary>
        public static Boolean GetOrderedRevisionList(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, System.String argLibraryIdentifier, System.String argDesignItemID, out System.String argCommaTextList)
        {
            int libIdentifierKind = (int)(argLibIdentifierKind);
            return integratedlibrarymanagerIntf.GetOrderedRevisionList(libIdentifierKind, argLibraryIdentifier, argDesignItemID, out argCommaTextList);
        }// GetOrderedRevisionList()
        /// <summary>
        /// The device sheet path is written by the interface through out; the Boolean result is
        /// returned unchanged.
        /// </summary>
        public static Boolean FindComponentDesignItemDeviceSheet(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, System.String argLibraryIdentifier, System.String argDesignItemID, out System.String argDeviceSheetPath)
        {
            int libIdentifierKind = (int)(argLibIdentifierKind);
            return integratedlibrarymanagerIntf.FindComponentDesignItemDeviceSheet(libIdentifierKind, argLibraryIdentifier, argDesignItemID, out argDeviceSheetPath);
        }// FindComponentDesignItemDeviceSheet()
        /// <summary>
        /// Same arguments as GetModelType but narrows the result to IModel, giving null if the
        /// object is not one.
        /// </summary>
        public static IModel GetModel(this IIntegratedLibraryManager integratedlibrarymanagerIntf, System.String argLibraryPath, System.Int32 argComponentIndex, System.Int32 argModelIndex)
        {
            return integratedlibrarymanagerIntf.Internal_GetModel(argLibraryPath, argComponentIndex, argModelIndex) as IModel;
        }// GetModel()
        /// <summary>
        /// Returns the interface's string for the given kind, identifier and design item ID with no
        /// further handling.
        /// </summary>
        public static System.String GetLifeCycleState(this IIntegratedLibraryManager integratedlibrarymanagerIntf, EDP.TLibIdentifierKind argLibIdentifierKind, System.String argLibraryIdentifier, System.String argDesignItemID)
        {
            int libIdentifierKind = (int)(argLibIdentifierKind);
            return integratedlibrarymanagerIntf.GetLifeCycleState(libIdentifierKind, argLibraryIdentifier, argDesignItemID);
        }// GetLifeCycleState()
    }
}
