using System;
namespace SCH;
using EDP;

/// <summary>Ref:SCH.ISch_ServerInterface Helper wrapper. adds tuning features.</summary>
public static class ISch_ServerInterfaceHelper
{
    /// <summary>helper method to account for return type.</summary>
    public static ISch_Preferences? GetState_SchPreferences(this ISch_ServerInterface sch_serverinterfaceIntf)
    {
        // Each server getter returns null when the raw object is missing or of another type.
        return sch_serverinterfaceIntf.Internal_GetState_SchPreferences() as ISch_Preferences;
    }

    /// <summary>helper method to account for return type.</summary>
    public static ISch_RobotManager? GetState_RobotManager(this ISch_ServerInterface sch_serverinterfaceIntf)
    {
        return sch_serverinterfaceIntf.Internal_GetState_RobotManager() as ISch_RobotManager;
    }

    /// <summary>helper method to account for return type.</summary>
    public static ISch_FontManager? GetState_FontManager(this ISch_ServerInterface sch_serverinterfaceIntf)
    {
        return sch_serverinterfaceIntf.Internal_GetState_FontManager() as ISch_FontManager;
    }

    /// <summary>helper method to account for return type.</summary>
    public static ISch_JunctionConvertSettings? GetState_JunctionConvertSettings(this ISch_ServerInterface sch_serverinterfaceIntf)
    {
        return sch_serverinterfaceIntf.Internal_GetState_JunctionConvertSettings() as ISch_JunctionConvertSettings;
    }

    /// <summary>helper method to account for return type.</summary>
    public static ISch_Document? GetSchDocumentByPath(this ISch_ServerInterface sch_serverinterfaceIntf, String argPath)
    {
        // A path that matches no open document, or a non-document result, gives null.
        return sch_serverinterfaceIntf.Internal_GetSchDocumentByPath(argPath) as ISch_Document;
    }

    /// <summary>helper method to account for return type.</summary>
    public static ISch_Document? GetCurrentSchDocument(this ISch_ServerInterface sch_serverinterfaceIntf)
    {
        return sch_serverinterfaceIntf.Internal_GetCurrentSchDocument() as ISch_Document;
    }

    /// <summary>wrapper to automatically cast TObjectId(enum) to int.</summary>
    /// <summary>wrapper to automatically cast TObjectCreationMode(enum) to int.</summary>
    /// <summary>helper method to account for return type.</summary>
    public static ISch_BasicContainer? SchObjectFactory(this ISch_ServerInterface sch_serverinterfaceIntf, TObjectId argObjectId, TObjectCreationMode argCreationMode)
    {
        // Object ID and creation mode are converted separately and passed in this order.
        Int32 objectidAsint = (int)argObjectId;
        Int32 creationmodeAsint = (int)argCreationMode;
        // The factory result is null if the raw object is not an ISch_BasicContainer; callers must
        // check it.
        return sch_serverinterfaceIntf.Internal_SchObjectFactory(objectidAsint, creationmodeAsint) as ISch_BasicContainer;
    }

    /// <summary>helper method to account for return type.</summary>
    public static ISch_Component? LoadComponentFromLibrary(this ISch_ServerInterface sch_serverinterfaceIntf, String argLibReference, String argLibraryName)
    {
        // A failed load or a result of another type yields null.
        return sch_serverinterfaceIntf.Internal_LoadComponentFromLibrary(argLibReference, argLibraryName) as ISch_Component;
    }

    /// <summary>helper method to account for return type.</summary>
    public static ISch_Component? LoadComponentFromDatabaseLibrary(this ISch_ServerInterface sch_serverinterfaceIntf, String argLibraryName, String argDatabaseTableName, String argDatabaseKeys)
    {
        return sch_serverinterfaceIntf.Internal_LoadComponentFromDatabaseLibrary(argLibraryName, argDatabaseTableName, argDatabaseKeys) as ISch_Component;
    }

    /// <summary>helper method to account for ISch_BasicContainer args.</summary>
    public static Int32 ReportSchObjectsDifferences(this ISch_ServerInterface sch_serverinterfaceIntf, ISch_BasicContainer argObject1, ISch_BasicContainer argObject2, Boolean argIgnoreSpatialAttributes, ref String argDiffDescription)
    {
        // Both objects are widened to Object for the raw call; the description comes back through
        // ref.
        Object iArgObject1 = argObject1;
        Object iArgObject2 = argObject2;
        return sch_serverinterfaceIntf.ReportSchObjectsDifferences(iArgObject1, iArgObject2, argIgnoreSpatialAttributes, ref argDiffDescription);
    }

    /// <summary>helper method to account for return type.</summary>
    public static ILibCompInfoReader? CreateLibCompInfoReader(this ISch_ServerInterface sch_serverinterfaceIntf, String argLibFileName)
    {
        // The reader returned here is paired with DestroyCompInfoReader.
        return sch_serverinterfaceIntf.Internal_CreateLibCompInfoReader(argLibFileName) as ILibCompInfoReader;
    }

    /// <summary>helper method to account for return type.</summary>
    public static IComponentPainterView? CreateComponentPainter(this ISch_ServerInterface sch_serverinterfaceIntf)
    {
        return sch_serverinterfaceIntf.Internal_CreateComponentPainter() as IComponentPainterView;
    }

    /// <summary>helper method to account for return type.</summary>
    public static IComponentMetafilePainter? CreateComponentMetafilePainter(this ISch_ServerInterface sch_serverinterfaceIntf)
    {
        return sch_serverinterfaceIntf.Internal_CreateComponentMetafilePainter() as IComponentMetafilePainter;
    }

    /// <summary>helper method to account for return type.</summary>
    public static IDocumentPainterView? CreateDocumentPainter(this ISch_ServerInterface sch_serverinterfaceIntf)
    {
        return sch_serverinterfaceIntf.Internal_CreateDocumentPainter() as IDocumentPainterView;
    }

    /// <summary>helper method to account for IDMObject args.</summary>
    public static Boolean UpdateSignalValueDisplay(this ISch_ServerInterface sch_serverinterfaceIntf, EDP.IDMObject argDMObject, Int32 argValue, Int32 argBitIndex)
    {
        // The data-model object is widened to Object for the raw call.
        Object iArgDMObject = argDMObject;
        return sch_serverinterfaceIntf.UpdateSignalValueDisplay(iArgDMObject, argValue, argBitIndex);
    }

    /// <summary>wrapper to automatically cast EDP.TLibIdentifierKind(enum) to int.</summary>
    /// <summary>helper method to account for return type.</summary>
    public static ISch_Component? LoadComponent(this ISch_ServerInterface sch_serverinterfaceIntf, EDP.TLibIdentifierKind argLibIdentifierKind, String argLibraryIdentifier, String argDesignItemID)
    {
        // The identifier kind is sent by its underlying number.
        Int32 libidentifierkindAsint = (int)argLibIdentifierKind;
        return sch_serverinterfaceIntf.Internal_LoadComponent(libidentifierkindAsint, argLibraryIdentifier, argDesignItemID) as ISch_Component;
    }

    /// <summary>helper method to account for ISch_Component args.</summary>
    public static UInt32 PaintLoadedComponentThumbnail(this ISch_ServerInterface sch_serverinterfaceIntf, ISch_Component argSchPart, Int32 argPartIndex, Int32 argWidth, Int32 argHeight)
    {
        // The component is widened to Object; part index and size are forwarded unchecked.
        Object iArgSchPart = argSchPart;
        return sch_serverinterfaceIntf.PaintLoadedComponentThumbnail(iArgSchPart, argPartIndex, argWidth, argHeight);
    }

    /// <summary>wrapper to automatically cast EDP.TLibIdentifierKind(enum) to int.</summary>
    /// <summary>helper method to account for return type.</summary>
    public static ISch_SheetSymbol? LoadDesignItemDeviceSheet(this ISch_ServerInterface sch_serverinterfaceIntf, EDP.TLibIdentifierKind argLibIdentifierKind, String argLibraryIdentifier, String argDesignItemID, Int32 argLocationX, Int32 argLocationY)
    {
        // The kind is converted; the location is passed as two plain integers.
        Int32 libidentifierkindAsint = (int)argLibIdentifierKind;
        return sch_serverinterfaceIntf.Internal_LoadDesignItemDeviceSheet(libidentifierkindAsint, argLibraryIdentifier, argDesignItemID, argLocationX, argLocationY) as ISch_SheetSymbol;
    }

    /// <summary>helper method to account for return type.</summary>
    public static ISch_Lib? CreateSchLibrary(this ISch_ServerInterface sch_serverinterfaceIntf)
    {
        // Pair with DestroySchLibrary.
        return sch_serverinterfaceIntf.Internal_CreateSchLibrary() as ISch_Lib;
    }

    /// <summary>helper method to account for return type.</summary>
    public static void DestroySchObject(this ISch_ServerInterface sch_serverinterfaceIntf, ref ISch_BasicContainer? argSchObject)
    {
        // The reference is widened so the raw call can replace it through ref.
        Object iArgSchObject = argSchObject;
        sch_serverinterfaceIntf.DestroySchObject(ref iArgSchObject);
        // Writes back whatever the raw call left, so a cleared reference becomes null here;
        // anything not an ISch_BasicContainer also turns into null.
        argSchObject = iArgSchObject as ISch_BasicContainer;
    }

    /// <summary>helper method to account for return type.</summary>
    public static void DestroyCompInfoReader(this ISch_ServerInterface sch_serverinterfaceIntf, ref ILibCompInfoReader? argLibCompReader)
    {
        Object iArgLibCompReader = argLibCompReader;
        // Same ref round trip as DestroySchObject.
        sch_serverinterfaceIntf.DestroyCompInfoReader(ref iArgLibCompReader);
        // A cleared or non-matching result is written back as null.
        argLibCompReader = iArgLibCompReader as ILibCompInfoReader;
    }

    /// <summary>helper method to account for return type.</summary>
    public static void DestroySchLibrary(this ISch_ServerInterface sch_serverinterfaceIntf, ref ISch_Lib? argSchLib)
    {
        Object iArgSchLib = argSchLib;
        // Same ref round trip for the library.
        sch_serverinterfaceIntf.DestroySchLibrary(ref iArgSchLib);
        // The caller's variable is updated from the raw result, null when cleared.
        argSchLib = iArgSchLib as ISch_Lib;
    }

    /// <summary>helper method to account for DXP.IServerDocument args.</summary>
    public static void UpdateDocumentTemplate(this ISch_ServerInterface sch_serverinterfaceIntf, DXP.IServerDocument argDocument, String argVaultGUID, String argItemRevisionGUID)
    {
        Object iArgDocument = argDocument;
        // The document is widened to Object; both identifiers are forwarded unchanged.
        sch_serverinterfaceIntf.UpdateDocumentTemplate(iArgDocument, argVaultGUID, argItemRevisionGUID);
    }

    /// <summary>helper method to account for return type.</summary>
    public static ILibCompFullInfoReader? CreateLibCompFullInfoReader(this ISch_ServerInterface sch_serverinterfaceIntf, String argLibFileName)
    {
        // Pair with DestroyCompFullInfoReader.
        return sch_serverinterfaceIntf.Internal_CreateLibCompFullInfoReader(argLibFileName) as ILibCompFullInfoReader;
    }

    /// <summary>helper method to account for return type.</summary>
    public static void DestroyCompFullInfoReader(this ISch_ServerInterface sch_serverinterfaceIntf, ref ILibCompFullInfoReader? argLibCompReader)
    {
        Object iArgLibCompReader = argLibCompReader;
        // Same ref round trip as DestroyCompInfoReader.
        sch_serverinterfaceIntf.DestroyCompFullInfoReader(ref iArgLibCompReader);
        // A cleared or non-matching result becomes null in the caller's variable.
        argLibCompReader = iArgLibCompReader as ILibCompFullInfoReader;
    }

    /// <summary>helper method to account for return type.</summary>
    public static ISch_Document? LoadSchDocumentByPath(this ISch_ServerInterface sch_serverinterfaceIntf, String argFullPath)
    {
        // A failed load or a non-document result gives null.
        return sch_serverinterfaceIntf.Internal_LoadSchDocumentByPath(argFullPath) as ISch_Document;
    }

    /// <summary>helper method to account for return type.</summary>
    public static ISch_Document? GetSchDocumentBySchDocID(this ISch_ServerInterface sch_serverinterfaceIntf, Int32 argDocID)
    {
        // An unknown ID or a non-document result gives null.
        return sch_serverinterfaceIntf.Internal_GetSchDocumentBySchDocID(argDocID) as ISch_Document;
    }

    /// <summary>wrapper to automatically cast TObjectId(enum) to int.</summary>
    /// <summary>wrapper to automatically cast TUnitSystem(enum) to int.</summary>
    /// <summary>helper method to account for return type.</summary>
    public static ISch_BasicContainer? SchObjectFactoryBySettings(this ISch_ServerInterface sch_serverinterfaceIntf, TObjectId argObjectId, TUnitSystem argUnit)
    {
        // Object ID and unit system are converted separately and passed in this order.
        Int32 objectidAsint = (int)argObjectId;
        Int32 unitAsint = (int)argUnit;
        // Null when the raw result is not an ISch_BasicContainer.
        return sch_serverinterfaceIntf.Internal_SchObjectFactoryBySettings(objectidAsint, unitAsint) as ISch_BasicContainer;
    }
}
