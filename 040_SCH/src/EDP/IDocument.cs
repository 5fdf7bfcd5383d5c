/*
 * Describes a late-bound document in a design data model, with every member bound through
 * IDispatch by its DispId rather than by its position. Each indexed Internal_DM_ accessor takes an
 * int index, returns an untyped object the caller must cast, and has a matching DM_...Count
 * method. Because of that pairing, callers use the count together with index-based fetches. The
 * remaining members report paths, names and flags. Some, such as loading, compiling and spatial
 * analysis, report their outcome only as a bool.
 */
namespace EDP;

using System.ComponentModel;
using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDocument : IDMObject
{
    [DispId(500331)]
    string DM_FullPath();

    [DispId(500332)]
    string DM_FileName();

    [DispId(500333)]
    bool DM_DocumentIsLoaded();

    /// <summary>
    /// Reports its outcome only as a bool; the loaded state itself is read through
    /// DM_DocumentIsLoaded.
    /// </summary>
    [DispId(500334)]
    bool DM_LoadDocument();

    [DispId(500335)]
    string DM_DocumentKind();

    [DispId(500336)]
    bool DM_IsPrimaryImplementationDocument();

    /// <summary>
    /// Hidden from IntelliSense and typed as object, so the result must be cast before use. The
    /// same holds for the other Internal_ members below that return object.
    /// </summary>
    [DispId(500337)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_LogicalDocument();

    [DispId(500338)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_Project();

    [DispId(500339)]
    bool DM_IsPhysicalDocument();

    [DispId(500340)]
    string DM_PhysicalInstancePath();

    [DispId(500341)]
    string DM_PhysicalInstanceName();

    [DispId(500342)]
    string DM_PhysicalRoomName();

    [DispId(500343)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_PhysicalDocumentParent();

    /// <summary>
    /// Count for Internal_DM_PhysicalDocument, which is declared much further down under DispId
    /// 510085; where a member sits in the file has no effect on dispatch.
    /// </summary>
    [DispId(500344)]
    int DM_PhysicalDocumentCount();

    [DispId(500345)]
    int DM_CurrentInstanceNumber();

    [DispId(500346)]
    int DM_ChannelIndex();

    [DispId(500347)]
    string DM_ChannelPrefix();

    /// <summary>
    /// Unlike the other hidden members, this returns a plain int rather than an object, so there is
    /// nothing to cast and the value carries no type of its own.
    /// </summary>
    [DispId(500348)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_DM_ChannelRoomNamingStyle();

    /// <summary>
    /// Starts a block of 21 indexed accessors whose counts follow in the same order from DispId
    /// 500370, each offset by 21. For example, Internal_DM_Nets is 500360 and DM_NetCount is 500360
    /// + 21 = 500381.
    /// </summary>
    [DispId(500349)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_ChildDocuments(int argIndex);

    [DispId(500350)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_ParentDocuments(int argIndex);

    [DispId(500351)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_ParentSheetSymbols(int argIndex);

    [DispId(500352)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_Ports(int argIndex);

    [DispId(500353)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_CrossSheetConnectors(int argIndex);

    /// <summary>
    /// Components and unique components are separate collections with separate counts, so an index
    /// taken from one must not be passed to the other; the same applies to parts and unique parts.
    /// </summary>
    [DispId(500354)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_Components(int argIndex);

    [DispId(500355)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_UniqueComponents(int argIndex);

    [DispId(500356)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_Buses(int argIndex);

    [DispId(500357)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_UniqueParts(int argIndex);

    [DispId(500358)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_Parts(int argIndex);

    [DispId(500359)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_SheetSymbols(int argIndex);

    [DispId(500360)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_Nets(int argIndex);

    [DispId(500361)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_TextFrames(int argIndex);

    [DispId(500362)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_Rules(int argIndex);

    [DispId(500363)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_ChannelClasses(int argIndex);

    [DispId(500364)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_ComponentClasses(int argIndex);

    [DispId(500365)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_NetClasses(int argIndex);

    [DispId(500366)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_DifferentialPairs(int argIndex);

    [DispId(500367)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_Rooms(int argIndex);

    [DispId(500368)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_VHDLEntities(int argIndex);

    [DispId(500369)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_ConstraintGroups(int argIndex);

    [DispId(500370)]
    int DM_ChildDocumentCount();

    [DispId(500371)]
    int DM_ParentDocumentCount();

    [DispId(500372)]
    int DM_ParentSheetSymbolCount();

    [DispId(500373)]
    int DM_PortCount();

    [DispId(500374)]
    int DM_CrossSheetConnectorCount();

    [DispId(500375)]
    int DM_ComponentCount();

    [DispId(500376)]
    int DM_UniqueComponentCount();

    [DispId(500377)]
    int DM_BusCount();

    [DispId(500378)]
    int DM_UniquePartCount();

    [DispId(500379)]
    int DM_PartCount();

    [DispId(500380)]
    int DM_SheetSymbolCount();

    [DispId(500381)]
    int DM_NetCount();

    [DispId(500382)]
    int DM_TextFrameCount();

    [DispId(500383)]
    int DM_RuleCount();

    [DispId(500384)]
    int DM_ChannelClassCount();

    [DispId(500385)]
    int DM_ComponentClassCount();

    [DispId(500386)]
    int DM_NetClassCount();

    [DispId(500387)]
    int DM_DifferentialPairCount();

    [DispId(500388)]
    int DM_RoomCount();

    [DispId(500389)]
    int DM_VHDLEntityCount();

    [DispId(500390)]
    int DM_ConstraintGroupCount();

    [DispId(500391)]
    string DM_ModelKind();

    [DispId(500392)]
    int DM_IndentLevel();

    [DispId(500393)]
    void DM_UpdateDateModified();

    /// <summary>
    /// Each of the three compile calls reports its result only as a bool.
    /// </summary>
    [DispId(500394)]
    bool DM_Compile();

    /// <summary>
    /// DM_ScrapCompileWithOptions takes the same force flag plus an options string.
    /// DM_NeedsScrapCompile, declared further down, is the matching yes/no query.
    /// </summary>
    [DispId(500395)]
    bool DM_ScrapCompile(bool argForceCompile);

    /// <summary>
    /// Takes an int error kind and a message string and returns the created violation as an untyped
    /// object. The int is not typed as an enum, so the compiler does not limit which values are
    /// passed.
    /// </summary>
    [DispId(500396)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_CreateViolation(int argErrorKind, string argErrorString);

    [DispId(500397)]
    bool DM_DocumentIsTextual();

    [DispId(500398)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_SignalManager();

    [DispId(500399)]
    int DM_SpatialAnalysisForTest();

    /// <summary>
    /// Harness nets, harness connectors, blankets, FSM states and FSM transitions keep the
    /// count-plus-accessor pairing. Their DispIds sit next to each other rather than in an offset
    /// block; for FSM states, for example, the count is 510076 and the accessor 510077.
    /// </summary>
    [DispId(500400)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_HarnessNets(int argIndex);

    [DispId(500401)]
    int DM_HarnessNetCount();

    [DispId(500402)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_HarnessConnectors(int argIndex);

    [DispId(500403)]
    int DM_HarnessConnectorCount();

    [DispId(500404)]
    bool DM_ScrapCompileWithOptions(bool argForceCompile, string argOptions);

    /// <summary>
    /// The item revision GUID is read and written as a plain string, so nothing on this side checks
    /// its format.
    /// </summary>
    [DispId(500405)]
    string DM_GetItemRevisionGUID();

    [DispId(500406)]
    void DM_SetItemRevisionGUID(string argS);

    [DispId(500407)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_Blankets(int argIndex);

    [DispId(500408)]
    int DM_BlanketCount();

    [DispId(500410)]
    bool DM_NeedsScrapCompile();

    [DispId(510076)]
    int DM_FSMStateCount();

    [DispId(510077)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_FSMState(int argIndex);

    [DispId(510078)]
    int DM_FSMTransitionCount();

    [DispId(510079)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_FSMTransition(int argIndex);

    /// <summary>
    /// The clock and reset ports are single hidden objects rather than indexed collections, so
    /// neither has a count.
    /// </summary>
    [DispId(510080)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_FSMClockPort();

    [DispId(510081)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_FSMResetPort();

    [DispId(510082)]
    bool DM_SmartLoad();

    [DispId(510083)]
    int DM_SheetSizeX();

    /// <summary>
    /// Pairs with DM_SheetSizeX. The call is bound by DispId 510084, so the casing of the member
    /// name matters only to C# callers.
    /// </summary>
    [DispId(510084)]
    int DM_SheetSizey();

    [DispId(510085)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_PhysicalDocument(int argIndex);

    /// <summary>
    /// Separate from DM_SpatialAnalysisForTest, which takes no arguments and returns an int. This
    /// call takes three flags and returns a bool, under its own DispId, so the two are not
    /// overloads.
    /// </summary>
    [DispId(510086)]
    bool DM_SpatialAnalysis(bool argForce, bool argllowAbort, bool argbortOnMouseMove);

    [DispId(510087)]
    string DM_DocumentID();

    [DispId(510304)]
    bool DM_IsDocumentFileLessEditing();

    [DispId(510362)]
    void DM_DocumentLoaded();

    [DispId(520206)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_ServerDocument();

    [DispId(523637)]
    bool DM_IsDeviceSheet();

    /// <summary>
    /// Takes a string handle and returns the net properties as an untyped object that must be cast.
    /// </summary>
    [DispId(523680)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_GetNetProperties(string argObjectHandle);

    [DispId(526277)]
    bool DM_IsVirtualDocument();
}
