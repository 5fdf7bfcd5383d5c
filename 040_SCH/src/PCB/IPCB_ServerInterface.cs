/*
 * Exposes the PCB server as a late-bound COM dispatch interface. It offers factories, lookups and
 * loaders for boards, libraries, components, contours and rules, along with view, highlight,
 * parameter and batch controls. Every Internal_ member returns an untyped object, so a caller must
 * cast each result to the interface it expects, and a wrong cast fails only at run time. Four
 * Destroy members take an object variable by ref. Every member binds by DispId, so those numbers
 * decide which call is made, not the names or the declaration order.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_ServerInterface
{
    [DispId(506388)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_SystemOptions();
    [DispId(506389)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_InteractiveRoutingOptions();
    [DispId(506390)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_TTFLettersCache();
    [DispId(506391)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_TTFontsCache();
    /// <summary>
    /// The object id, dimension kind and creation mode are raw int codes. The interface bounds none
    /// of them, so the caller must pass codes the implementation accepts.
    /// </summary>
    [DispId(506392)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_PCBObjectFactory(int argObjectId, int argDimensionKind, int argCreationMode);
    [DispId(506393)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_PCBClassFactory(int argClassKind);
    [DispId(506394)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_PCBClassFactoryByClassMember(int argClassKind);
    [DispId(506395)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_PCBRuleFactory(int argRuleKind);
    [DispId(506396)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_PCBContourFactory();
    [DispId(506397)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_PCBContourMaker();
    [DispId(506398)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_PCBContourUtilities();
    [DispId(506399)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_PCBGeometricPolygonFactory();
    /// <summary>
    /// The pattern and library path are plain strings. The result is an untyped object that the
    /// caller must cast before use.
    /// </summary>
    [DispId(506400)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_LoadCompFromLibrary(string argPattern, string argLibPath);
    [DispId(506401)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreatePCBLibComp();
    [DispId(506402)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPCBBoardByPath(string argPath);
    [DispId(506403)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetCurrentPCBBoard();
    [DispId(506404)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPCBLibraryByPath(string argPath);
    [DispId(506405)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_LoadPCBLibraryFromFile(string argPath);
    [DispId(506406)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetCurrentPCBLibrary();
    [DispId(506407)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreatePCBLibrary();
    /// <summary>
    /// PreProcess and PostProcess take no arguments and return nothing. The interface itself does
    /// not force them to be called as a pair.
    /// </summary>
    [DispId(506408)]
    void PreProcess();
    [DispId(506409)]
    void PostProcess();
    /// <summary>
    /// The receive and emit flags each have a setter and a getter of their own. Setting one does
    /// not change the other through anything declared here.
    /// </summary>
    [DispId(506410)]
    void SetState_CanFastCrossSelect_Receive(bool argB);
    [DispId(506411)]
    void SetState_CanFastCrossSelect_Emit(bool argB);
    [DispId(506412)]
    bool GetState_CanFastCrossSelect_Receive();
    [DispId(506413)]
    bool GetState_CanFastCrossSelect_Emit();
    [DispId(506414)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_SpecialStringConverter();
    [DispId(506415)]
    void EnableFastParams();
    [DispId(506416)]
    void DisableFastParams();
    /// <summary>
    /// Start and stop are keyed by a document path string, so the same path must be passed to both
    /// calls to name the same document.
    /// </summary>
    [DispId(506417)]
    void DocumentLiveHighlight_Start(string argDocumentPath);
    [DispId(506418)]
    void DocumentLiveHighlight_Stop(string argDocumentPath);
    [DispId(506419)]
    void RefreshDocumentView(string argDocumentPath);
    [DispId(506420)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateComponentPainter();
    /// <summary>
    /// All nine arguments are ref, so the dialog can overwrite any of the caller's variables. The
    /// caller should initialise them before the call and read them again after it, together with
    /// the bool result.
    /// </summary>
    [DispId(506421)]
    bool RunFontEditorDialog(ref int argTextHeight, ref bool argUseTTFont, ref string argStrokeFontName, ref int argStrokeWidth, ref string argTTFontName, ref bool argTTBold, ref bool argTTItalic, ref bool argTTInverted, ref int argTTInvertedBorder);
    [DispId(506422)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreatePCBWideStringList();
    /// <summary>
    /// The result is a uint, and the width and height arguments are plain ints with no range
    /// declared here.
    /// </summary>
    [DispId(506423)]
    uint PaintFootprintThumbnail(string argViewName, string argViewFileAddress, int argWidth, int argHeight);
    [DispId(506424)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateDocumentPainter(int argMode);
    [DispId(506425)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_LayerSet();
    [DispId(506426)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_LayerUtils();
    [DispId(506427)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_PrimitiveComparator();

    /// <summary>
    /// MarshalAs(UnmanagedType.Interface) passes the object as a COM interface pointer. Because the
    /// argument is by ref, the caller's variable can come back changed after the call.
    /// </summary>
    [DispId(507089)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void DestroyPCBObject([MarshalAs(UnmanagedType.Interface)] ref object argPCBObject);

    [DispId(507090)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void DestroyPCBContour([MarshalAs(UnmanagedType.Interface)] ref object argPCBContour);

    [DispId(507091)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void DestroyPCBLibComp([MarshalAs(UnmanagedType.Interface)] ref object argPCBLibComp);
    /// <summary>
    /// Loading and getting a board by path are separate members with separate DispIds. Both take a
    /// path string and return an untyped object.
    /// </summary>
    [DispId(510161)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_LoadPCBBoardByPath(string argPath);
    [DispId(510162)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_LoadPCBLibraryByPath(string argPath);

    [DispId(510163)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void DestroyPCBLibrary([MarshalAs(UnmanagedType.Interface)] ref object argPCBLibrary);
    /// <summary>
    /// Lookups by board or library id take a plain int. A caller who passes an id that does not
    /// match is left with whatever object the call returns.
    /// </summary>
    [DispId(510463)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPCBBoardByBoardID(int argBoardID);
    [DispId(510464)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPCBLibraryByLibraryID(int argLibraryID);
    [DispId(511049)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Board3DModelExporter();
    [DispId(513472)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_PCBGeometryMaker();

    /// <summary>
    /// The painter is passed as a ref interface pointer, like the Destroy members, together with a
    /// library reference string and a library path string.
    /// </summary>
    [DispId(513834)]
    void PcbApi_Export_ToPainter([MarshalAs(UnmanagedType.Interface)] ref object argPainter, string argLibReference, string argLibraryPath);
    [DispId(513617)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateLayerStackupPainter();
    [DispId(514194)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetParametersFactory();

    /// <summary>
    /// PostBatchProcess is declared before PreBatchProcess. Because binding uses each DispId, the
    /// declaration order has no effect on calls.
    /// </summary>
    [DispId(515177)]
    void PostBatchProcess();
    [DispId(515178)]
    void PreBatchProcess();
    [DispId(513947)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_PadViaLibraryManager();
    [DispId(515586)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetOccWrapper();
    [DispId(530416)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_PCBArcContourUtilities();
}
