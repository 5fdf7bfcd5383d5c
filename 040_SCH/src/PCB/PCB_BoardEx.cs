/*
 * Declares dispatch-only interfaces on a board and its related objects: board extension members
 * split over three interfaces, an iterator filter, layer sets, the board outline, board regions,
 * routing options, a Cartesian grid, a center dimension and some rules. Each member is invoked
 * late-bound through IDispatch by its DispId, which is therefore the contract. Many results come
 * back as object and need a cast by the caller. Members marked EditorBrowsable Never are hidden
 * from IntelliSense but remain callable.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB;

/// <summary>
/// This Guid is shared by every interface here; dispatch binds members by DispId, not by interface
/// identity.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_BoardEx
{
    /// <summary>
    /// argDPI, the argtop flag and both configuration strings are passed as given, and the result
    /// is an int rather than a bool.
    /// </summary>
    [DispId(520937)]
    int RenderToPNG(string argOutputFileName, int argDPI, bool argtop, string argConfigType, string argConfig);

    /// <summary>
    /// BeginReadOnlyMode, EndReadOnlyMode and IsReadOnly are three independent calls, each
    /// returning bool; nothing in the interface pairs a Begin with an End.
    /// </summary>
    [DispId(520253)]
    bool BeginReadOnlyMode();

    [DispId(520254)]
    bool EndReadOnlyMode();

    [DispId(520255)]
    bool IsReadOnly();

    /// <summary>
    /// The JSON, PCB, ASCII and PCB library load and save members all return void, so a failure can
    /// only surface as an exception from the dispatch call.
    /// </summary>
    [DispId(520656)]
    void LoadFromJSONFile(string argFilename);

    [DispId(520657)]
    void SaveToJSONFile(string argFilename);

    [DispId(520796)]
    void LoadFromPCBFile(string argFilename);

    [DispId(520797)]
    void SaveToPCBFile(string argFilename);

    [DispId(520798)]
    void LoadFromASCIIFile(string argFilename);

    [DispId(520799)]
    void SaveToASCIIFile(string argFilename);

    /// <summary>
    /// This is the only loader with a second argument, the argrrangeComponents flag; the matching
    /// save takes the file name alone.
    /// </summary>
    [DispId(520800)]
    void LoadFromPCBLibraryFile(string argFilename, bool argrrangeComponents);

    [DispId(520801)]
    void SaveToPCBLibraryFile(string argFilename);

    // Property: ViaManager
    [DispId(520941)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_ViaManager();

    /// <summary>
    /// The primitive is passed as object, so a wrong type is only detected by the callee.
    /// </summary>
    [DispId(523201)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Drillmanager_GetDrillSymbolIndex(object argPrimitive);

    /// <summary>
    /// Takes no arguments and returns nothing; the two delay getters below each take one primitive
    /// and return a double.
    /// </summary>
    [DispId(523161)]
    void ResetDelaysCalculator();

    [DispId(523162)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    double GetSignalDelayForPrim(object argPrimitive);

    [DispId(523163)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    double GetSignalDelayPerMeter(object argPrimitive);

    [DispId(523934)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetVoidsOnPlaneLayer(IV7_Layer argLayer);

    [DispId(524080)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool IsPlaneLayerIsPoured(IV7_Layer argLayer);

    /// <summary>
    /// The bool result and the out argConfig string both come back from this single call.
    /// </summary>
    [DispId(524135)]
    bool GetViewConfigurationByTypeAsString(string argType, out string argConfig);

    // Property: GridManager
    [DispId(524380)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_GridManager();

    // Property: BoardRegionManager
    [DispId(524391)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_BoardRegionManager();

    /// <summary>
    /// Hidden and returning object like the Internal_GetState_ managers around it, though its name
    /// lacks GetState_.
    /// </summary>
    [DispId(520836)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetExpressionManager();

    // Property: FullComponents
    [DispId(522305)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_FullComponents();

    // Property: StateId (read-only)
    [DispId(524758)]
    uint GetState_StateId();

    /// <summary>
    /// The mesh is passed as a string here, whereas AddPolygonMeshToLayer takes an object shape
    /// with an int z and a uint colour; both target an explicit IV7_Layer and return an int.
    /// </summary>
    [DispId(524794)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int AddMeshToLayer(string argMeshString, IV7_Layer argLayer);

    [DispId(524795)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int AddPolygonMeshToLayer(object argShape, int argz, uint argColor, IV7_Layer argLayer);

    /// <summary>
    /// The four bool flags are positional, so swapping two of them still compiles but changes what
    /// the call means.
    /// </summary>
    [DispId(524802)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_Navigate_HighlightObjectListEx(DXP.ITransportSet argHighlightMethods, bool argClearExisting, bool argHighBoardOutline, bool argClearExistingHighlights, bool argFullUpdate);

    // Property: ViaStructureManager
    [DispId(524896)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_ViaStructureManager();

    [DispId(525212)]
    void PlaceViaStructureFeaturesGeometry();

    [DispId(525213)]
    void RemoveViaStructureFeaturesGeometry();

    /// <summary>
    /// Returns IV7_Layer directly rather than object, so no cast is needed.
    /// </summary>
    [DispId(529594)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IV7_Layer Internal_GetState_SingleLayer();
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_BoardEx2
{
    // Method: GetBoardRegionAtPoint
    [DispId(522173)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetBoardRegionAtPoint(int argX, int argY);

    // Method: GetLayerStackAtPoint
    [DispId(523446)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetLayerStackAtPoint(int argX, int argY);

    // Method: GetLayerStackForPrimitive
    [DispId(524426)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetLayerStackForPrimitive(object argPrimitive);

    /// <summary>
    /// SetState_ExportFullGeometry has no matching getter on this interface.
    /// </summary>
    [DispId(525052)]
    void SetState_ExportFullGeometry(bool argValue);

    // Method: GetMeshPatchFromPointWithLayer
    [DispId(525242)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool GetMeshPatchFromPointWithLayer(int argx, int argy, 
        ref int argMeshID, ref int argPatchIndex0, ref int argPatchIndex1, ref int argPatchIndex2, 
        ref int argIntersectionX, ref int argIntersectionY, ref int argIntersectionZ, IV7_Layer argLayer);

    // Method: GetBoardRegionForPrimitive
    [DispId(525566)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetBoardRegionForPrimitive(object argPrimitive);

    // Property: RigidFlexAdvanced
    [DispId(524843)]
    bool GetState_RigidFlexAdvanced();

    /// <summary>
    /// This setter's DispId 524844 is lower than those of members declared before it, so DispIds do
    /// not follow declaration order.
    /// </summary>
    [DispId(524844)]
    void SetState_RigidFlexAdvanced(bool argValue);

    /// <summary>
    /// Takes no arguments; the clipper settings object is read separately through the hidden
    /// Internal_GetState_SilkscreenClipperSettings.
    /// </summary>
    [DispId(530281)]
    void ClipSilkscreenObjects();

    // Property: SilkscreenClipperSettings
    [DispId(527789)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_SilkscreenClipperSettings();
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_BoardEx3
{
    // Method: AddMeshObject
    [DispId(525918)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int AddMeshObject(object argMeshObject);

    // Method: AddMeshObjectToLayer
    [DispId(525926)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int AddMeshObjectToLayer(object argMeshObject, IV7_Layer argLayer);

    [DispId(527914)]
    void InitializeBoard();

    [DispId(528029)]
    bool GuidsLoadedFromFile();

    [DispId(528135)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetBaseVCSBoard();

    [DispId(528145)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetLastRemoteBoard();

    /// <summary>
    /// A setter with no getter here; name-based late binding must use the spelling exactly as
    /// declared.
    /// </summary>
    [DispId(528174)]
    void SetSkipRebuldingSplitPlanesAfterLoad(bool argValue);

    /// <summary>
    /// Returns IVcsBoardRevisionInfo directly, while the board getters above return object; the
    /// variant below takes an explicit revision string.
    /// </summary>
    [DispId(528335)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IVcsBoardRevisionInfo Internal_GetLastRemoteBoardRevisionInfo();

    // Method: GetCurrentConnectivityGraph
    [DispId(529224)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetCurrentConnectivityGraph();

    // Method: CreateNewConnectivityGraph
    [DispId(529223)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateNewConnectivityGraph();

    [DispId(529983)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IVcsBoardRevisionInfo Internal_GetRemoteBoardRevisionInfo(string argRevision);
}

/// <summary>
/// Inherits IPCB_AbstractIterator and adds only a filter setter whose method argument is a plain
/// int.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_BoardIterator : IPCB_AbstractIterator
{
    [DispId(505505)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddFilter_Method(int argMethod);
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_BoardLayerSet
{
    // Method: GetLayers
    [DispId(505283)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetLayers();

    [DispId(505284)]
    string GetName();
}

/// <summary>
/// Layer sets are looked up by name or by index, with GetState_Count giving how many there are;
/// creation and update each come in two forms.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_BoardLayerSetManager
{
    // Property: LayerSetByName
    [DispId(505285)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_LayerSetByName(string argSetName);

    [DispId(505286)]
    int GetState_Count();

    /// <summary>
    /// NewLayerSet takes the layers as DXP.ITransportSet and the active layer as int, while
    /// NewLayerSetV7 takes the layers as object and the active layer as IV7_Layer; the other
    /// arguments match.
    /// </summary>
    [DispId(505287)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int NewLayerSet(string argSetName, DXP.ITransportSet argLayers, int argActive, bool argLocked, bool argCurrent, int argPosition);

    [DispId(505288)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int NewLayerSetV7(string argSetName, object argLayers, IV7_Layer argActive, bool argLocked, bool argCurrent, int argPosition);

    /// <summary>
    /// Update puts argActive before argLayers, whereas create puts the layers first, so argument
    /// order differs between the two calls.
    /// </summary>
    [DispId(505289)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool UpdateLayerSet(string argSetName, int argActive, DXP.ITransportSet argLayers, bool argFromBot);

    [DispId(505290)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool UpdateLayerSetV7(string argSetName, IV7_Layer argActive, object argLayers, bool argFromBot);

    [DispId(505291)]
    int MakeCurrent(int argPos);

    [DispId(505292)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_LayerSetByIndex(int argIndex);
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_BoardOutline : IPCB_Polygon, IPCB_Group, IPCB_Primitive
{
    // Method: HitPrimitive
    [DispId(505263)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool GetState_HitPrimitive_1(object argPrimitive);

    // Method: Rebuild
    [DispId(505264)]
    void Rebuild_1();

    [DispId(505265)]
    void Validate();

    [DispId(505266)]
    void Invalidate();

    /// <summary>
    /// The layer is an int here, while the other layer-taking members of this interface take
    /// IV7_Layer.
    /// </summary>
    [DispId(505267)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void InvalidatePlane(int argLayer);

    [DispId(505268)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_BoardOutline_GeometricPolygon();

    [DispId(505269)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_BuildFromObjects_ReturnGeometricPolygon(IV7_Layer argLayer);

    /// <summary>
    /// The three bools are positional; passing them in the wrong order still compiles.
    /// </summary>
    [DispId(520238)]
    void RebuildRegion(bool argUseCutouts, bool argUseEmbeddedBoardCutouts, bool argUseRouteToolLayer);

    // Method: ClipWithPolyRegShapes
    [DispId(521485)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_ClipWithPolyRegShapes(bool argUseHolesFromViaPad, bool argUseEmbedded);

    /// <summary>
    /// Split lines and bending lines both use a count getter, a hidden getter by index, a hidden
    /// create from two ICoordPoint points and a delete that takes the object back; bending-line
    /// creation adds a fold index, radius and angle.
    /// </summary>
    [DispId(522060)]
    int GetState_SplitLineCount();

    [DispId(522061)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_SplitLine(int argIndex);

    // Method: CreateSplitLine
    [DispId(522075)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateSplitLine(ICoordPoint argFromPoint, ICoordPoint argToPoint);

    [DispId(522076)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void DeleteSplitLine(object argSplitLine);

    [DispId(523389)]
    int GetState_BendingLinesCount();

    [DispId(523390)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_BendingLine(int argIndex);

    [DispId(524127)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void DeleteBendingLine(object argBendingLine);

    [DispId(524270)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void Set3DLock(bool argValue, object argPrefferedRegion);

    // Method: CreateBendingLine
    [DispId(524386)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateBendingLine(ICoordPoint argFromPoint, ICoordPoint argToPoint, int argFoldIndex, int argRadius, double argAngle);
}

/// <summary>
/// GetClearance takes two ints rather than primitive objects, while Internal_GetObstacleTracks
/// takes its primitive as object.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_BoardOutlineClearanceConstraint : IPCB_Rule, IPCB_Primitive
{
    [DispId(514843)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetObstacleTracks(object argPrimitive);

    /// <summary>
    /// Gap is read-only on this interface.
    /// </summary>
    [DispId(513308)]
    int GetState_Gap();

    [DispId(513311)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int GetClearance(int argObj1, int argObj2);
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_BoardRegion : IPCB_Region, IPCB_Primitive
{
    // Property: LayerStack
    [DispId(508461)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_LayerStack();

    [DispId(508462)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_LayerStack(object argValue);

    [DispId(508841)]
    bool GetState_Locked3D();

    [DispId(508842)]
    void SetState_Locked3D(bool argValue);

    /// <summary>
    /// The index getter here is Internal_GetBendingLines, whereas IPCB_BoardOutline uses
    /// Internal_GetState_BendingLine with other DispIds, so the two are not interchangeable.
    /// </summary>
    [DispId(522039)]
    int GetState_BendingLinesCount();

    [DispId(522040)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetBendingLines(int argIndex);

    // Method: CreateBendingLine
    [DispId(522077)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateBendingLine(ICoordPoint argFromPoint, ICoordPoint argToPoint, int argFoldIndex, int argRadius, double argAngle);

    [DispId(522043)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void DeleteBendingLine(object argBendingLine);

    // Property: Priority
    [DispId(524008)]
    int GetState_Priority();

    [DispId(524009)]
    void SetState_Priority(int argValue);
}

/// <summary>
/// This manager uses the GetProperty_ prefix instead of GetState_; BoardRegionCount pairs with the
/// hidden index getter BoardRegion.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_BoardRegionsManager
{
    // Method: CreateBoardRegion
    [DispId(524387)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateBoardRegion();

    // Property: BoardRegionCount
    [DispId(524388)]
    int GetProperty_BoardRegionCount();

    // Property: BoardRegion
    [DispId(524389)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetProperty_BoardRegion(int argIndex);

    [DispId(524390)]
    string GenerateNameOfBoardRegion();
}

/// <summary>
/// Layer use is keyed by a uint layer ID, while free-form values are keyed by string.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_BoardRoutingOptions
{
    [DispId(514725)]
    bool GetState_UseLayer(uint argID);

    [DispId(514726)]
    bool GetState_ShowSignalLayersOnly();

    // Setters
    [DispId(514727)]
    void SetState_UseLayer(uint argID, bool argValue);

    [DispId(514728)]
    void SetState_ShowSignalLayersOnly(bool argValue);

    [DispId(514733)]
    void Clear();

    [DispId(514736)]
    string GetState_Value(string argKey);

    [DispId(514737)]
    void SetState_Value(string argKey, string argValue);
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_BrokenNetRule : IPCB_Rule, IPCB_Primitive
{
    [DispId(506673)]
    bool GetState_HighlightPolygons();

    [DispId(506674)]
    void SetState_HighlightPolygons(bool argValue);
}

/// <summary>
/// Getters take DispIds 524348 to 524353 and setters 524354 to 524359 in the same order, so each
/// setter is its getter plus six; steps and rotation are doubles and quadrant sizes are ints.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_CartesianGrid : IPCB_PlacementGrid, IPCB_PlacementGuide
{
    [DispId(524348)]
    double GetProperty_GridStepX();

    [DispId(524349)]
    double GetProperty_GridStepY();

    [DispId(524350)]
    int GetProperty_QuadrantSizeX();

    [DispId(524351)]
    int GetProperty_QuadrantSizeY();

    [DispId(524352)]
    double GetProperty_Rotation();

    /// <summary>
    /// The parameter name marks the quadrant index as 1-based; as a uint it cannot be negative.
    /// </summary>
    [DispId(524353)]
    bool GetProperty_ValidQuadrant(uint argQuadrantIdx_1Based);

    [DispId(524354)]
    void SetProperty_GridStepX(double argValue);

    [DispId(524355)]
    void SetProperty_GridStepY(double argValue);

    [DispId(524356)]
    void SetProperty_QuadrantSizeX(int argValue);

    [DispId(524357)]
    void SetProperty_QuadrantSizeY(int argValue);

    [DispId(524358)]
    void SetProperty_Rotation(double argValue);

    [DispId(524359)]
    void SetProperty_ValidQuadrant(uint argQuadrantIdx_1Based, bool argValue);
}

/// <summary>
/// Angle is a read-write double, and the two cross tracks come back as object through hidden
/// getters.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_CenterDimension : IPCB_Dimension, IPCB_Group, IPCB_Primitive
{
    // Property: Angle
    [DispId(506978)]
    double GetState_Angle();

    [DispId(506979)]
    void SetState_Angle(double argValue);

    [DispId(506980)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Cross_Vertical_Track();

    [DispId(506981)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Cross_Horizontal_Track();
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_CheckNetAntennaeRule : IPCB_Rule, IPCB_Primitive
{
    [DispId(506836)]
    int GetState_NetAntennaeTolerance();

    [DispId(506837)]
    void SetState_NetAntennaeTolerance(int argValue);
}
