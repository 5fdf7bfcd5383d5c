/*
 * Typed entry points to the schematic server. Each method converts enum arguments to int and
 * interface arguments to object, calls the server member of the same or Internal_-prefixed name,
 * and narrows any object result back to an interface with as. The as cast turns a missing or
 * wrong-typed result into null instead of an exception. The readers, libraries and factory objects
 * created here have matching Destroy methods, which pass the reference by ref and write back
 * whatever the server leaves in it.
 */
using EDP;
using DXP;



namespace SCH
{
    /// <summary class="shared">
    /// Helper interface on top of ISch_ServerInterface.
    /// </summary>
    public static class ISch_ServerInterfaceHelper
    {
        /// <summary>
        /// Returns null if the server returns null or an object that is not ISch_Preferences.
        /// </summary>
        public static ISch_Preferences GetState_SchPreferences(this ISch_ServerInterface sch_serverinterfaceIntf)
        {
            object Data = sch_serverinterfaceIntf.Internal_GetState_SchPreferences();
            return Data as ISch_Preferences;
        }
        public static ISch_RobotManager GetState_RobotManager(this ISch_ServerInterface sch_serverinterfaceIntf)
        {
            object Data = sch_serverinterfaceIntf.Internal_GetState_RobotManager();
            return Data as ISch_RobotManager;
        }
        public static ISch_FontManager GetState_FontManager(this ISch_ServerInterface sch_serverinterfaceIntf)
        {
            object Data = sch_serverinterfaceIntf.Internal_GetState_FontManager();
            return Data as ISch_FontManager;
        }
        public static ISch_JunctionConvertSettings GetState_JunctionConvertSettings(this ISch_ServerInterface sch_serverinterfaceIntf)
        {
            object Data = sch_serverinterfaceIntf.Internal_GetState_JunctionConvertSettings();
            return Data as ISch_JunctionConvertSettings;
        }
        /// <summary>
        /// The path string is forwarded as given, and the result is null when the server returns
        /// nothing or something that is not an ISch_Document.
        /// </summary>
        public static ISch_Document GetSchDocumentByPath(this ISch_ServerInterface sch_serverinterfaceIntf, string argPath)
        {
            object Data = sch_serverinterfaceIntf.Internal_GetSchDocumentByPath(argPath);
            return Data as ISch_Document;
        }
        public static ISch_Document GetCurrentSchDocument(this ISch_ServerInterface sch_serverinterfaceIntf)
        {
            object Data = sch_serverinterfaceIntf.Internal_GetCurrentSchDocument();
            return Data as ISch_Document;
        }
        /// <summary>
        /// Both enums are cast to int in argument order: the object id first, then the creation
        /// mode.
        /// </summary>
        public static ISch_BasicContainer SchObjectFactory(this ISch_ServerInterface sch_serverinterfaceIntf, TObjectId argObjectId, TObjectCreationMode argCreationMode)
        {
            int arg1 = (int)argObjectId;
            int arg2 = (int)argCreationMode;

            // The result is narrowed only to ISch_BasicContainer, so a caller that needs a more
            // specific interface must cast it again.
            object Data = sch_serverinterfaceIntf.Internal_SchObjectFactory(arg1, arg2);
            return Data as ISch_BasicContainer;
        }
        public static ISch_Component LoadComponentFromLibrary(this ISch_ServerInterface sch_serverinterfaceIntf, string argLibReference, string argLibraryName)
        {
            object Data = sch_serverinterfaceIntf.Internal_LoadComponentFromLibrary(argLibReference, argLibraryName);
            return Data as ISch_Component;
        }
        /// <summary>
        /// The three strings go through in order: library name, then table name, then keys. The
        /// keys string is passed as one value and is not split here.
        /// </summary>
        public static ISch_Component LoadComponentFromDatabaseLibrary(this ISch_ServerInterface sch_serverinterfaceIntf, string argLibraryName, string argDatabaseTableName, string argDatabaseKeys)
        {
            object Data = sch_serverinterfaceIntf.Internal_LoadComponentFromDatabaseLibrary(argLibraryName, argDatabaseTableName, argDatabaseKeys);
            return Data as ISch_Component;
        }
        /// <summary>
        /// Both objects are widened to object for the server call, and argDiffDescription is passed
        /// by ref straight through, so whatever text the server writes ends up in the caller's
        /// variable.
        /// </summary>
        public static int ReportSchObjectsDifferences(this ISch_ServerInterface sch_serverinterfaceIntf, ISch_BasicContainer argObject1, ISch_BasicContainer argObject2, bool argIgnoreSpatialAttributes, ref string argDiffDescription)
        {
            object arg1 = argObject1;
            object arg2 = argObject2;

            // The int result is returned unchanged, and this wrapper attaches no meaning to it.
            int Data = sch_serverinterfaceIntf.ReportSchObjectsDifferences(arg1, arg2, argIgnoreSpatialAttributes, ref argDiffDescription);
            return Data;
        }
        /// <summary>
        /// The reader comes back as ILibCompInfoReader or null. Its counterpart,
        /// DestroyCompInfoReader, takes the reader back by ref.
        /// </summary>
        public static ILibCompInfoReader CreateLibCompInfoReader(this ISch_ServerInterface sch_serverinterfaceIntf, string argLibFileName)
        {
            object Data = sch_serverinterfaceIntf.Internal_CreateLibCompInfoReader(argLibFileName);
            return Data as ILibCompInfoReader;
        }
        /// <summary>
        /// Each painter factory returns the server's object narrowed to its view interface, or null
        /// if the type does not match.
        /// </summary>
        public static IComponentPainterView CreateComponentPainter(this ISch_ServerInterface sch_serverinterfaceIntf)
        {
            object Data = sch_serverinterfaceIntf.Internal_CreateComponentPainter();
            return Data as IComponentPainterView;
        }
        public static IComponentMetafilePainter CreateComponentMetafilePainter(this ISch_ServerInterface sch_serverinterfaceIntf)
        {
            object Data = sch_serverinterfaceIntf.Internal_CreateComponentMetafilePainter();
            return Data as IComponentMetafilePainter;
        }
        public static IDocumentPainterView CreateDocumentPainter(this ISch_ServerInterface sch_serverinterfaceIntf)
        {
            object Data = sch_serverinterfaceIntf.Internal_CreateDocumentPainter();
            return Data as IDocumentPainterView;
        }
        /// <summary>
        /// The DM object is widened to object, the value and bit index are ints forwarded
        /// unchanged, and the bool result is returned as the server gives it.
        /// </summary>
        public static bool UpdateSignalValueDisplay(this ISch_ServerInterface sch_serverinterfaceIntf, IDMObject argDMObject, int argValue, int argBitIndex)
        {
            object arg1 = argDMObject;

            bool Data = sch_serverinterfaceIntf.UpdateSignalValueDisplay(arg1, argValue, argBitIndex);
            return Data;
        }
        /// <summary>
        /// The identifier kind is cast to int, and the library identifier and design item id are
        /// forwarded as strings.
        /// </summary>
        public static ISch_Component LoadComponent(this ISch_ServerInterface sch_serverinterfaceIntf, TLibIdentifierKind argLibIdentifierKind, string argLibraryIdentifier, string argDesignItemID)
        {
            int arg1 = (int)argLibIdentifierKind;

            object Data = sch_serverinterfaceIntf.Internal_LoadComponent(arg1, argLibraryIdentifier, argDesignItemID);
            return Data as ISch_Component;
        }
        /// <summary>
        /// Returns the server's uint unchanged; the part index, width and height go through with no
        /// range check here.
        /// </summary>
        public static uint PaintLoadedComponentThumbnail(this ISch_ServerInterface sch_serverinterfaceIntf, ISch_Component argSchPart, int argPartIndex, int argWidth, int argHeight)
        {
            object arg1 = argSchPart;

            uint Data = sch_serverinterfaceIntf.PaintLoadedComponentThumbnail(arg1, argPartIndex, argWidth, argHeight);
            return Data;
        }
        /// <summary>
        /// The X and Y location arguments are forwarded as plain ints alongside the cast identifier
        /// kind.
        /// </summary>
        public static ISch_SheetSymbol LoadDesignItemDeviceSheet(this ISch_ServerInterface sch_serverinterfaceIntf, TLibIdentifierKind argLibIdentifierKind, string argLibraryIdentifier, string argDesignItemID, int argLocationX, int argLocationY)
        {
            int arg1 = (int)argLibIdentifierKind;

            object Data = sch_serverinterfaceIntf.Internal_LoadDesignItemDeviceSheet(arg1, argLibraryIdentifier, argDesignItemID, argLocationX, argLocationY);
            return Data as ISch_SheetSymbol;
        }
        public static ISch_Lib CreateSchLibrary(this ISch_ServerInterface sch_serverinterfaceIntf)
        {
            object Data = sch_serverinterfaceIntf.Internal_CreateSchLibrary();
            return Data as ISch_Lib;
        }
        /// <summary>
        /// The reference is copied into an object local so it can be passed by ref to the server
        /// member, which takes an object.
        /// </summary>
        public static void DestroySchObject(this ISch_ServerInterface sch_serverinterfaceIntf, ref ISch_BasicContainer argSchObject)
        {
            object arg1 = argSchObject;

            sch_serverinterfaceIntf.DestroySchObject(ref arg1);

            // Writes back what the server left in arg1: if the server set the reference to null,
            // the caller's variable becomes null, and any value that is not an ISch_BasicContainer
            // also becomes null.
            argSchObject = arg1 as ISch_BasicContainer;
        }
        public static void DestroyCompInfoReader(this ISch_ServerInterface sch_serverinterfaceIntf, ref ILibCompInfoReader argLibCompReader)
        {
            object arg1 = argLibCompReader;

            sch_serverinterfaceIntf.DestroyCompInfoReader(ref arg1);

            argLibCompReader = arg1 as ILibCompInfoReader;
        }
        /// <summary>
        /// Uses the same by-ref write-back as DestroySchObject, here typed as ISch_Lib.
        /// </summary>
        public static void DestroySchLibrary(this ISch_ServerInterface sch_serverinterfaceIntf, ref ISch_Lib argSchLib)
        {
            object arg1 = argSchLib;

            sch_serverinterfaceIntf.DestroySchLibrary(ref arg1);

            argSchLib = arg1 as ISch_Lib;
        }
        /// <summary>
        /// The document is widened to object, and the two GUID strings are forwarded as given.
        /// </summary>
        public static void UpdateDocumentTemplate(this ISch_ServerInterface sch_serverinterfaceIntf, IServerDocument argDocument, string argVaultGUID, string argItemRevisionGUID)
        {
            object arg1 = argDocument;

            sch_serverinterfaceIntf.UpdateDocumentTemplate(arg1, argVaultGUID, argItemRevisionGUID);
        }
        public static ILibCompFullInfoReader CreateLibCompFullInfoReader(this ISch_ServerInterface sch_serverinterfaceIntf, string argLibFileName)
        {
            object Data = sch_serverinterfaceIntf.Internal_CreateLibCompFullInfoReader(argLibFileName);
            return Data as ILibCompFullInfoReader;
        }
        /// <summary>
        /// Counterpart of CreateLibCompFullInfoReader, with the same write-back of the by-ref
        /// reference.
        /// </summary>
        public static void DestroyCompFullInfoReader(this ISch_ServerInterface sch_serverinterfaceIntf, ref ILibCompFullInfoReader argLibCompReader)
        {
            object arg1 = argLibCompReader;

            sch_serverinterfaceIntf.DestroyCompFullInfoReader(ref arg1);

            argLibCompReader = arg1 as ILibCompFullInfoReader;
        }
        public static ISch_Document LoadSchDocumentByPath(this ISch_ServerInterface sch_serverinterfaceIntf, string argFullPath)
        {
            object Data = sch_serverinterfaceIntf.Internal_LoadSchDocumentByPath(argFullPath);
            return Data as ISch_Document;
        }
        /// <summary>
        /// The id is passed through as an int, and a result that is not an ISch_Document yields
        /// null.
        /// </summary>
        public static ISch_Document GetSchDocumentBySchDocID(this ISch_ServerInterface sch_serverinterfaceIntf, int argDocID)
        {
            object Data = sch_serverinterfaceIntf.Internal_GetSchDocumentBySchDocID(argDocID);
            return Data as ISch_Document;
        }
        /// <summary>
        /// Works like SchObjectFactory, except that the second argument is a TUnitSystem cast to
        /// int instead of a creation mode.
        /// </summary>
        public static ISch_BasicContainer SchObjectFactoryBySettings(this ISch_ServerInterface sch_serverinterfaceIntf, TObjectId argObjectId, TUnitSystem argUnit)
        {
            int arg1 = (int)argObjectId;
            int arg2 = (int)argUnit;

            object Data = sch_serverinterfaceIntf.Internal_SchObjectFactoryBySettings(arg1, arg2);
            return Data as ISch_BasicContainer;
        }
    }
}
