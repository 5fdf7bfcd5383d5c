/*
 * Exposes the PCB server interface through typed extension methods. Most of them call an Internal_
 * member and narrow its untyped result with as, so a missing object or one of another type comes
 * back as null instead of throwing. Enum arguments such as object ids, dimension kinds, creation
 * modes, rule kinds and painter modes are sent as integers. The Destroy methods pass the caller's
 * reference through an object local by ref and write the outcome back, so the server can replace
 * or clear the caller's variable. Nothing here keeps state between calls.
 */
namespace PCB;


public static class IPCB_ServerInterfaceHelper
{
    /// <summary>
    /// Each GetState_ accessor returns null, rather than throwing, when the server hands back
    /// something other than the requested options, cache or converter interface.
    /// </summary>
    public static IPCB_SystemOptions GetState_SystemOptions(this IPCB_ServerInterface pcb_serverinterfaceIntf)
    {
        return pcb_serverinterfaceIntf.Internal_GetState_SystemOptions() as IPCB_SystemOptions;
        
    }

    public static IPCB_InteractiveRoutingOptions GetState_InteractiveRoutingOptions(this IPCB_ServerInterface pcb_serverinterfaceIntf)
    {
        return pcb_serverinterfaceIntf.Internal_GetState_InteractiveRoutingOptions() as IPCB_InteractiveRoutingOptions;
        
    }

    public static IPCB_LettersCache GetState_TTFLettersCache(this IPCB_ServerInterface pcb_serverinterfaceIntf)
    {
        return pcb_serverinterfaceIntf.Internal_GetState_TTFLettersCache() as IPCB_LettersCache;
        
    }

    public static IPCB_TTFontsCache GetState_TTFontsCache(this IPCB_ServerInterface pcb_serverinterfaceIntf)
    {
        return pcb_serverinterfaceIntf.Internal_GetState_TTFontsCache() as IPCB_TTFontsCache;
        
    }

    /// <summary>
    /// The three enums are converted to integers in argument order, and no combination is validated
    /// here, so any pairing of object id, dimension kind and creation mode reaches the server. The
    /// result is null unless it is an IPCB_Primitive.
    /// </summary>
    public static IPCB_Primitive PCBObjectFactory(this IPCB_ServerInterface pcb_serverinterfaceIntf, TObjectId argObjectId, TDimensionKind argDimensionKind, TObjectCreationMode argCreationMode)
    {
        int i = (int)argObjectId;
        int j = (int)argDimensionKind;
        int q = (int)argCreationMode;
        return pcb_serverinterfaceIntf.Internal_PCBObjectFactory(i, j, q) as IPCB_Primitive;
        
    }

    /// <summary>
    /// Takes a TObjectId as the class kind, while PCBClassFactoryByClassMember takes a
    /// TClassMemberKind. Both narrow to IPCB_ObjectClass.
    /// </summary>
    public static IPCB_ObjectClass PCBClassFactory(this IPCB_ServerInterface pcb_serverinterfaceIntf, TObjectId argClassKind)
    {
        int i = (int)argClassKind;
        return pcb_serverinterfaceIntf.Internal_PCBClassFactory(i) as IPCB_ObjectClass;
        
    }

    public static IPCB_ObjectClass PCBClassFactoryByClassMember(this IPCB_ServerInterface pcb_serverinterfaceIntf, TClassMemberKind argClassKind)
    {
        int i = (int)argClassKind;
        return pcb_serverinterfaceIntf.Internal_PCBClassFactoryByClassMember(i) as IPCB_ObjectClass;
        
    }

    /// <summary>
    /// The rule kind is sent as its integer. The result is null unless the server returns an
    /// IPCB_Rule.
    /// </summary>
    public static IPCB_Rule PCBRuleFactory(this IPCB_ServerInterface pcb_serverinterfaceIntf, TRuleKind argRuleKind)
    {
        int i = (int)argRuleKind;
        return pcb_serverinterfaceIntf.Internal_PCBRuleFactory(i) as IPCB_Rule;
        
    }

    /// <summary>
    /// The contour factory, maker and utilities take no arguments and only narrow the server's
    /// result. A contour created here can be passed back through DestroyPCBContour.
    /// </summary>
    public static IPCB_Contour PCBContourFactory(this IPCB_ServerInterface pcb_serverinterfaceIntf)
    {
        return pcb_serverinterfaceIntf.Internal_PCBContourFactory() as IPCB_Contour;
        
    }

    public static IPCB_ContourMaker PCBContourMaker(this IPCB_ServerInterface pcb_serverinterfaceIntf)
    {
        return pcb_serverinterfaceIntf.Internal_PCBContourMaker() as IPCB_ContourMaker;
        
    }

    public static IPCB_ContourUtilities PCBContourUtilities(this IPCB_ServerInterface pcb_serverinterfaceIntf)
    {
        return pcb_serverinterfaceIntf.Internal_PCBContourUtilities() as IPCB_ContourUtilities;
        
    }

    public static IPCB_GeometricPolygon PCBGeometricPolygonFactory(this IPCB_ServerInterface pcb_serverinterfaceIntf)
    {
        return pcb_serverinterfaceIntf.Internal_PCBGeometricPolygonFactory() as IPCB_GeometricPolygon;
        
    }

    /// <summary>
    /// The pattern and library path strings are forwarded unchanged. The result is null unless it
    /// is an IPCB_LibComponent.
    /// </summary>
    public static IPCB_LibComponent LoadCompFromLibrary(this IPCB_ServerInterface pcb_serverinterfaceIntf, string argPattern, string argLibPath)
    {
        return pcb_serverinterfaceIntf.Internal_LoadCompFromLibrary(argPattern, argLibPath) as IPCB_LibComponent;
        
    }

    /// <summary>
    /// A component created here can be released with DestroyPCBLibComp, which writes the server's
    /// resulting reference back into the caller's variable.
    /// </summary>
    public static IPCB_LibComponent CreatePCBLibComp(this IPCB_ServerInterface pcb_serverinterfaceIntf)
    {
        return pcb_serverinterfaceIntf.Internal_CreatePCBLibComp() as IPCB_LibComponent;
        
    }

    /// <summary>
    /// GetPCBBoardByPath and LoadPCBBoardByPath call different Internal_ members, and both forward
    /// the path string unchanged.
    /// </summary>
    public static IPCB_Board GetPCBBoardByPath(this IPCB_ServerInterface pcb_serverinterfaceIntf, string argPath)
    {
        return pcb_serverinterfaceIntf.Internal_GetPCBBoardByPath(argPath) as IPCB_Board;
        
    }

    /// <summary>
    /// Null when the server reports no current board or returns something other than an IPCB_Board.
    /// </summary>
    public static IPCB_Board GetCurrentPCBBoard(this IPCB_ServerInterface pcb_serverinterfaceIntf)
    {
        return pcb_serverinterfaceIntf.Internal_GetCurrentPCBBoard() as IPCB_Board;
        
    }

    public static IPCB_Library GetPCBLibraryByPath(this IPCB_ServerInterface pcb_serverinterfaceIntf, string argPath)
    {
        return pcb_serverinterfaceIntf.Internal_GetPCBLibraryByPath(argPath) as IPCB_Library;
        
    }

    /// <summary>
    /// LoadPCBLibraryFromFile and LoadPCBLibraryByPath both take a path but reach different
    /// Internal_ members.
    /// </summary>
    public static IPCB_Library LoadPCBLibraryFromFile(this IPCB_ServerInterface pcb_serverinterfaceIntf, string argPath)
    {
        return pcb_serverinterfaceIntf.Internal_LoadPCBLibraryFromFile(argPath) as IPCB_Library;
        
    }

    public static IPCB_Library GetCurrentPCBLibrary(this IPCB_ServerInterface pcb_serverinterfaceIntf)
    {
        return pcb_serverinterfaceIntf.Internal_GetCurrentPCBLibrary() as IPCB_Library;
        
    }

    /// <summary>
    /// A library created here can be released through DestroyPCBLibrary.
    /// </summary>
    public static IPCB_Library CreatePCBLibrary(this IPCB_ServerInterface pcb_serverinterfaceIntf)
    {
        return pcb_serverinterfaceIntf.Internal_CreatePCBLibrary() as IPCB_Library;
        
    }

    public static IPCB_SpecialStringConverter GetState_SpecialStringConverter(this IPCB_ServerInterface pcb_serverinterfaceIntf)
    {
        return pcb_serverinterfaceIntf.Internal_GetState_SpecialStringConverter() as IPCB_SpecialStringConverter;
        
    }

    public static IPCB_ComponentPainterView CreateComponentPainter(this IPCB_ServerInterface pcb_serverinterfaceIntf)
    {
        return pcb_serverinterfaceIntf.Internal_CreateComponentPainter() as IPCB_ComponentPainterView;
        
    }

    public static IPCB_WideStrings CreatePCBWideStringList(this IPCB_ServerInterface pcb_serverinterfaceIntf)
    {
        return pcb_serverinterfaceIntf.Internal_CreatePCBWideStringList() as IPCB_WideStrings;
        
    }

    /// <summary>
    /// The painter mode is sent as its integer. The view that comes back can then be driven with
    /// the IPCB_DocumentPainterView extensions, for example SetBoard and FocusPrimitive.
    /// </summary>
    public static IPCB_DocumentPainterView CreateDocumentPainter(this IPCB_ServerInterface pcb_serverinterfaceIntf, TPCB_DocumentPainterMode argMode)
    {
        int i = (int)argMode;
        return pcb_serverinterfaceIntf.Internal_CreateDocumentPainter(i) as IPCB_DocumentPainterView;
        
    }

    /// <summary>
    /// Returns the layer-set utility interface, not a layer set itself. It is null if the server
    /// result is of another type.
    /// </summary>
    public static IPCB_LayerSetUtils LayerSet(this IPCB_ServerInterface pcb_serverinterfaceIntf)
    {
        return pcb_serverinterfaceIntf.Internal_LayerSet() as IPCB_LayerSetUtils;
        
    }

    public static IPCB_LayerUtils LayerUtils(this IPCB_ServerInterface pcb_serverinterfaceIntf)
    {
        return pcb_serverinterfaceIntf.Internal_LayerUtils() as IPCB_LayerUtils;
        
    }

    /// <summary>
    /// The comparator returned here is what the Compare and CompareGroup extensions operate on.
    /// </summary>
    public static IPCB_PrimitiveComparator PrimitiveComparator(this IPCB_ServerInterface pcb_serverinterfaceIntf)
    {
        return pcb_serverinterfaceIntf.Internal_PrimitiveComparator() as IPCB_PrimitiveComparator;
        
    }

    /// <summary>
    /// The reference goes into the object local i by ref. Afterwards whatever the server left in i
    /// is cast back, so the caller's variable becomes null if the server cleared it or left a
    /// non-primitive there.
    /// </summary>
    public static void DestroyPCBObject(this IPCB_ServerInterface pcb_serverinterfaceIntf, ref IPCB_Primitive argPCBObject)
    {
        object i = argPCBObject;
        pcb_serverinterfaceIntf.DestroyPCBObject(ref i);
        argPCBObject = i as IPCB_Primitive;
        
    }

    /// <summary>
    /// Same by-ref round trip as DestroyPCBObject, narrowing to IPCB_Contour.
    /// </summary>
    public static void DestroyPCBContour(this IPCB_ServerInterface pcb_serverinterfaceIntf, ref IPCB_Contour argPCBContour)
    {
        object i = argPCBContour;
        pcb_serverinterfaceIntf.DestroyPCBContour(ref i);
        argPCBContour = i as IPCB_Contour;
        
    }

    public static void DestroyPCBLibComp(this IPCB_ServerInterface pcb_serverinterfaceIntf, ref IPCB_LibComponent argPCBLibComp)
    {
        object i = argPCBLibComp;
        pcb_serverinterfaceIntf.DestroyPCBLibComp(ref i);
        argPCBLibComp = i as IPCB_LibComponent;
        
    }

    public static IPCB_Board LoadPCBBoardByPath(this IPCB_ServerInterface pcb_serverinterfaceIntf, string argPath)
    {
        return pcb_serverinterfaceIntf.Internal_LoadPCBBoardByPath(argPath) as IPCB_Board;
        
    }

    public static IPCB_Library LoadPCBLibraryByPath(this IPCB_ServerInterface pcb_serverinterfaceIntf, string argPath)
    {
        return pcb_serverinterfaceIntf.Internal_LoadPCBLibraryByPath(argPath) as IPCB_Library;
        
    }

    /// <summary>
    /// Same by-ref round trip as DestroyPCBObject, narrowing to IPCB_Library.
    /// </summary>
    public static void DestroyPCBLibrary(this IPCB_ServerInterface pcb_serverinterfaceIntf, ref IPCB_Library argPCBLibrary)
    {
        object i = argPCBLibrary;
        pcb_serverinterfaceIntf.DestroyPCBLibrary(ref i);
        argPCBLibrary = i as IPCB_Library;
        
    }

    /// <summary>
    /// The id is forwarded unchanged, and an id that yields no IPCB_Board gives null.
    /// </summary>
    public static IPCB_Board GetPCBBoardByBoardID(this IPCB_ServerInterface pcb_serverinterfaceIntf, int argBoardID)
    {
        return pcb_serverinterfaceIntf.Internal_GetPCBBoardByBoardID(argBoardID) as IPCB_Board;
        
    }

    public static IPCB_Library GetPCBLibraryByLibraryID(this IPCB_ServerInterface pcb_serverinterfaceIntf, int argLibraryID)
    {
        return pcb_serverinterfaceIntf.Internal_GetPCBLibraryByLibraryID(argLibraryID) as IPCB_Library;
        
    }

    public static IPCB_Board3DModelExporter Board3DModelExporter(this IPCB_ServerInterface pcb_serverinterfaceIntf)
    {
        return pcb_serverinterfaceIntf.Internal_Board3DModelExporter() as IPCB_Board3DModelExporter;
        
    }

    public static IPCB_GeometryMaker PCBGeometryMaker(this IPCB_ServerInterface pcb_serverinterfaceIntf)
    {
        return pcb_serverinterfaceIntf.Internal_PCBGeometryMaker() as IPCB_GeometryMaker;
        
    }

    /// <summary>
    /// The layer stackup painter is narrowed to IPCB_LayerStackupDocumentPainterView, a different
    /// type from the view CreateDocumentPainter returns.
    /// </summary>
    public static IPCB_LayerStackupDocumentPainterView CreateLayerStackupPainter(this IPCB_ServerInterface pcb_serverinterfaceIntf)
    {
        return pcb_serverinterfaceIntf.Internal_CreateLayerStackupPainter() as IPCB_LayerStackupDocumentPainterView;
        
    }

    public static IPCB_ParametersFactory GetParametersFactory(this IPCB_ServerInterface pcb_serverinterfaceIntf)
    {
        return pcb_serverinterfaceIntf.Internal_GetParametersFactory() as IPCB_ParametersFactory;
        
    }

    public static IPCB_PadViaLibraryManager GetState_PadViaLibraryManager(this IPCB_ServerInterface pcb_serverinterfaceIntf)
    {
        return pcb_serverinterfaceIntf.Internal_GetState_PadViaLibraryManager() as IPCB_PadViaLibraryManager;
        
    }

    /// <summary>
    /// Narrows to IOccWrapper, a type outside the IPCB_ family, and gives null when the server
    /// result does not implement it.
    /// </summary>
    public static IOccWrapper GetOccWrapper(this IPCB_ServerInterface pcb_serverinterfaceIntf)
    {
        return pcb_serverinterfaceIntf.Internal_GetOccWrapper() as IOccWrapper;
        
    }

    public static IPCB_ArcContourUtilities PCBArcContourUtilities(this IPCB_ServerInterface pcb_serverinterfaceIntf)
    {
        return pcb_serverinterfaceIntf.Internal_PCBArcContourUtilities() as IPCB_ArcContourUtilities;
        
    }

}
