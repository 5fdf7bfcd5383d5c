/*
 * Declares late-bound COM contracts for a comparison service: a server interface that creates
 * comparers, appliers, serializers, lists, layers, geometries and board objects, plus interfaces
 * for many of the objects it hands out. Every interface is marked InterfaceIsIDispatch and carries
 * the same Guid, so the runtime reaches each member through IDispatch by its DispId rather than by
 * its position, and the Guid does not set one contract apart from another. Most factory and
 * accessor members return object, so callers cast each result to the matching interface before
 * use. Several interfaces extend others, such as ICMP_Component over ICMP_Group over
 * ICMP_Primitive.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP
{
 /// <summary>
 /// Factory entry point for the rest of these contracts. Every member except IsFeatureSupported is
 /// hidden from editors by EditorBrowsable(Never). Every factory returns a bare object, so the
 /// caller has to know which interface to cast it to.
 /// </summary>
 [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ICMP_ComparisonServer
  {
    /// <summary>
    /// The DispId numbers are the binding contract with the server. Changing one sends the call to
    /// a different member or makes Invoke fail. Reordering declarations changes nothing, because
    /// dispatch interfaces are not called by vtable slot.
    /// </summary>
    [DispId(526522), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateSCHComparer();
    [DispId(526499), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreatePCBComparer();
    [DispId(526596), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreatePCBObjectModelComparer();
    [DispId(526495), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreatePCBChangesApplier();
    [DispId(526578), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreatePCBObjectModelImporter();
    [DispId(526620), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateChangesSerializer();
    [DispId(527986), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreatePCBObjectsSerializer();
    [DispId(526597), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreatePCBObjectModelDocument();
    [DispId(526662), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateObjectDifference();
    [DispId(526777), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateObjectList();
    [DispId(528038), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateCollectionPropertyDifferenceList();
    [DispId(526794), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateInterfaceList();
    [DispId(526798), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateStringList();
    /// <summary>
    /// The only member here visible in editors. It takes a feature name as a string and returns a
    /// bool. Which names it accepts is decided on the server side.
    /// </summary>
    [DispId(526788)]
    bool IsFeatureSupported(string argFeatureName);
    [DispId(527115), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateSubstack();
    /// <summary>
    /// argKind is passed through as a plain int. The same integer kind scheme is read back through
    /// ICMP_Layer.Internal_GetLayerKind and tested with GetIsOfKind.
    /// </summary>
    [DispId(527118), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateLayer(int argKind);
    [DispId(527022), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreatePrimitiveList();
    [DispId(527112), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateObjectDifferenceList();
    [DispId(527492), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateDocumentChanges();
    [DispId(528044), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateSimplePropertyDifference();
    [DispId(528048), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateObjectPropertyDifference();
    [DispId(528042), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateCollectionPropertyDifference();
    [DispId(527047), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateStackGeometry();
    [DispId(527035), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreatePolygonGeometry();
    [DispId(527073), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateCurvedPolygonGeometry();
    [DispId(527028), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateContourGeometry();
    [DispId(527077), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateCurvedContourGeometry();
    [DispId(527048), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateRoundedRectGeometry();
    [DispId(527040), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateRectGeometry();
    [DispId(527027), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateCircleGeometry();
    [DispId(527038), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateArcGeometry();
    [DispId(527024), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateSegmentGeometry();
    [DispId(527043), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateNet();
    [DispId(527053), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateTrack();
    [DispId(527044), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateArc();
    [DispId(527039), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateFill();
    [DispId(527036), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateRegion();
    [DispId(527032), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreatePolygonPour();
    [DispId(527055), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateVia();
    [DispId(527054), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreatePad();
    [DispId(527029), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateText();
    [DispId(527023), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateComponent();
    [DispId(528004), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreatePCBGeometryConverter();
    [DispId(528032), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateChangesGrouper();
    /// <summary>
    /// The board is passed as a plain object and marshaled as a dispatch reference, so no board
    /// interface type is checked at this boundary.
    /// </summary>
    [DispId(528104), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreatePCBObjectFinder(object argPCBBoard);
    /// <summary>
    /// The arguments are positional, so the base, mine and theirs boards must be given in that
    /// order. ICMP_ConflictingChange later exposes Mine and Theirs sides under the same names.
    /// </summary>
    [DispId(528113), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreatePCBThreeWayComparer(object argBasePCBBoard, object argMinePCBBoard, object argTheirsPCBBoard);
  }

/// <summary>
/// Extends ICMP_Group, so a component also exposes the group's primitives. Designator, comment and
/// parameters each come back as object and need a cast.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ICMP_Component: ICMP_Group
  {
    [DispId(526981), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetDesignator();
    [DispId(526881), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetComment();
    [DispId(526914), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetParameters();
  }

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ICMP_ConductiveLayer: ICMP_PhysicalLayer
  {
    /// <summary>
    /// The plane flag is a separate getter and setter with distinct DispIds rather than one COM
    /// property, so each direction is invoked as its own method.
    /// </summary>
    [DispId(526627)]
    bool GetIsPlane();
    [DispId(526624)]
    void SetIsPlane(bool argValue);
  }

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ICMP_ConflictingChange
  {
    /// <summary>
    /// Mine, Theirs and Resolved each come back as object. SetResolved takes the change to accept.
    /// ResolveUsingMine and ResolveUsingTheirs take no argument, and IsResolved reports the state
    /// as a bool.
    /// </summary>
    [DispId(528130), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetMine();
    [DispId(528124), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetTheirs();
    [DispId(528115), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetResolved();
    [DispId(528121), EditorBrowsable(EditorBrowsableState.Never)]
    void SetResolved(object argChangeToAccept);
    [DispId(528134)]
    void ResolveUsingMine();
    [DispId(528133)]
    void ResolveUsingTheirs();
    [DispId(528125)]
    bool IsResolved();
  }

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ICMP_ConflictingChangeList
  {
    /// <summary>
    /// Follows the same indexed shape as ICMP_InterfaceList and ICMP_NetList (get by index, count,
    /// add, delete by index, clear). The DispIds differ between them, so each list object must be
    /// called through its own interface.
    /// </summary>
    [DispId(528117), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Get(int argIndex);
    [DispId(528129)]
    int GetCount();
    [DispId(528119), EditorBrowsable(EditorBrowsableState.Never)]
    void Add(object argConflictingChange);
    [DispId(528118)]
    void Delete(int argIndex);
    [DispId(528128)]
    void ClearAll();
  }

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ICMP_ContourGeometry: ICMP_Geometry
  {
    /// <summary>
    /// The points come back as object. The hole and closed flags are independent bools, each with
    /// its own getter and setter DispId.
    /// </summary>
    [DispId(526937), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPoints();
    [DispId(526896)]
    bool GetIsHole();
    [DispId(526938)]
    void SetIsHole(bool argValue);
    [DispId(526966)]
    bool GetIsClosed();
    [DispId(526909)]
    void SetIsClosed(bool argValue);
  }

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ICMP_CurvedContourGeometry: ICMP_Geometry
  {
    /// <summary>
    /// Holds segments instead of points. The hole and closed flags mirror ICMP_ContourGeometry, but
    /// under different DispIds, so the two contour interfaces cannot stand in for each other.
    /// </summary>
    [DispId(527081), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetSegments();
    [DispId(527085)]
    bool GetIsHole();
    [DispId(527082)]
    void SetIsHole(bool argValue);
    [DispId(527067)]
    bool GetIsClosed();
    [DispId(527072)]
    void SetIsClosed(bool argValue);
  }

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ICMP_CurvedPolygonGeometry: ICMP_Geometry
  {
    /// <summary>
    /// Contours are addressed by index and paired with GetContourCount. AddContour takes a contour
    /// object the caller built, while Internal_AddNewContour takes nothing and returns an object.
    /// </summary>
    [DispId(527065), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetContour(int argIndex);
    [DispId(527075)]
    int GetContourCount();
    [DispId(527083), EditorBrowsable(EditorBrowsableState.Never)]
    void AddContour(object argContour);
    [DispId(527068), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_AddNewContour();
    [DispId(527080)]
    void DeleteContour(int argIndex);
    [DispId(527076)]
    void ClearAll();
  }

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ICMP_DielectricLayer: ICMP_PhysicalLayer
  {
    /// <summary>
    /// The dielectric constant and loss tangent travel as doubles. This contract attaches no unit
    /// or range to either value.
    /// </summary>
    [DispId(526599)]
    double GetDielectricConstant();
    [DispId(526610)]
    void SetDielectricConstant(double argValue);
    [DispId(526583)]
    double GetLossTangent();
    [DispId(526566)]
    void SetLossTangent(double argValue);
  }

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ICMP_Difference
  {
    /// <summary>
    /// GetId returns an unsigned int and has no setter here, while Name and DisplayText are
    /// separately settable. Tag is typed object and stays visible in editors, unlike CopyFrom.
    /// </summary>
    [DispId(527264)]
    uint GetId();
    [DispId(526494)]
    string GetName();
    [DispId(526665)]
    void SetName(string argValue);
    [DispId(526511)]
    string GetDisplayText();
    [DispId(526647)]
    void SetDisplayText(string argValue);
    [DispId(526664), EditorBrowsable(EditorBrowsableState.Never)]
    void CopyFrom(object argSourceDifference);
    [DispId(527921)]
    object GetTag();
    [DispId(527922)]
    void SetTag(object argTag);
  }

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ICMP_Document
  {
    /// <summary>
    /// Carries the source path as a settable string. The document kind is a string with only a
    /// getter in this interface.
    /// </summary>
    [DispId(526565)]
    string GetSourcePath();
    [DispId(526579)]
    void SetSourcePath(string argValue);
    [DispId(526778)]
    string GetDocumentKind();
  }

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ICMP_DocumentChanges
  {
    /// <summary>
    /// Holds the paths and ids of both the base document and the compared document, plus the
    /// document kind, each as a string getter with a matching setter further down.
    /// </summary>
    [DispId(526527)]
    string GetBaseDocumentPath();
    [DispId(526514)]
    string GetDocumentPath();
    [DispId(526488)]
    string GetBaseDocumentId();
    [DispId(526491)]
    string GetDocumentId();
    [DispId(526518)]
    string GetDocumentKind();
    [DispId(526507), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetDifferences();
    /// <summary>
    /// Change kinds are looked up by a string parameter named argObjectHandle and returned as an
    /// int, for both object changes and drawing changes.
    /// </summary>
    [DispId(526489), EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetChangesKind(string argObjectHandle);
    [DispId(526503), EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetDrawingChangesKind(string argObjectHandle);
    /// <summary>
    /// Unlike most accessors, this one returns the typed ICMP_OutputFileInfo rather than object.
    /// Entries are addressed by index alongside GetOutputFileCount and ClearOutputFiles.
    /// </summary>
    [DispId(526486), EditorBrowsable(EditorBrowsableState.Never)]
    ICMP_OutputFileInfo Internal_GetOutputFile(int argIndex);
    [DispId(526487)]
    int GetOutputFileCount();
    /// <summary>
    /// The output format is passed as an int together with the file path.
    /// </summary>
    [DispId(526504), EditorBrowsable(EditorBrowsableState.Never)]
    void AddOutputFile(int argFormat, string argPath);
    [DispId(527497)]
    void SetBaseDocumentPath(string argValue);
    [DispId(527496)]
    void SetDocumentPath(string argValue);
    [DispId(527493)]
    void SetBaseDocumentId(string argValue);
    [DispId(527494)]
    void SetDocumentId(string argValue);
    [DispId(527495)]
    void SetDocumentKind(string argValue);
    /// <summary>
    /// The differences are set and read as object, so the caller supplies whatever list object the
    /// server expects.
    /// </summary>
    [DispId(527499), EditorBrowsable(EditorBrowsableState.Never)]
    void SetDifferences(object argValue);
    [DispId(527498)]
    void ClearOutputFiles();
  }

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ICMP_DocumentComparer: ICMP_ComparerBase
  {
    /// <summary>
    /// Two entry points: one compares two whole documents, the other compares two object lists.
    /// Both take and return object and sit on top of ICMP_ComparerBase.
    /// </summary>
    [DispId(526534), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Compare(object argDocument1, object argDocument2);
    [DispId(526795), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CompareObjects(object argObjectList1, object argObjectList2);
  }

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ICMP_Fill: ICMP_Primitive
  {
    [DispId(526992), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetGeometry();
  }

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ICMP_Geometry: ICMP_PCBObject
  {
    /// <summary>
    /// The kind and description are strings and the line width is a double with a setter. The
    /// bounding rectangle comes back typed as ICMP_Rect instead of object.
    /// </summary>
    [DispId(527088)]
    string GetGeometryKind();
    [DispId(526889)]
    double GetLineWidth();
    [DispId(526928)]
    void SetLineWidth(double argValue);
    [DispId(526942), EditorBrowsable(EditorBrowsableState.Never)]
    ICMP_Rect Internal_GetBoundingRect();
    [DispId(527087)]
    string GetDescription();
  }

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ICMP_Group: ICMP_Primitive
  {
    /// <summary>
    /// The group's primitives come back as a single object that the caller casts to a list
    /// interface.
    /// </summary>
    [DispId(526936), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPrimitives();
  }

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ICMP_InterfaceList
  {
    /// <summary>
    /// Unlike the other lists, Get is neither hidden nor prefixed, and Add accepts any object.
    /// </summary>
    [DispId(526799)]
    object Get(int argIndex);
    [DispId(526792)]
    int GetCount();
    [DispId(526808)]
    void Add(object argIntf);
    [DispId(526804)]
    void Delete(int argIndex);
    [DispId(526791)]
    void ClearAll();
  }

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ICMP_Layer: ICMP_PCBObject
  {
    /// <summary>
    /// The layer kind is exposed only as an int. GetIsOfKind takes the same kind of int that
    /// ICMP_ComparisonServer.Internal_CreateLayer accepts.
    /// </summary>
    [DispId(526609)]
    string GetName();
    [DispId(526611)]
    void SetName(string argValue);
    [DispId(526601), EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetLayerKind();
    [DispId(526602), EditorBrowsable(EditorBrowsableState.Never)]
    bool GetIsOfKind(int argKind);
  }

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ICMP_LayerStack: ICMP_PCBObject
  {
    /// <summary>
    /// Manages two separate indexed collections, substacks and mechanical layers. Each has get,
    /// count, add-new, add-existing, delete and clear members at its own DispIds.
    /// </summary>
    [DispId(526591), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetSubStack(int argIndex);
    [DispId(526592)]
    int GetSubStackCount();
    [DispId(526773), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_AddNewSubStack();
    [DispId(526571)]
    void DeleteSubstack(int argIndex);
    [DispId(526616)]
    void ClearSubstacks();
    [DispId(526593), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetMechLayer(int argIndex);
    [DispId(526573)]
    int GetMechLayerCount();
    [DispId(526771), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_AddNewMechLayer();
    [DispId(526600)]
    void DeleteMechLayer(int argIndex);
    [DispId(526622)]
    void ClearMechLayers();
    [DispId(526581), EditorBrowsable(EditorBrowsableState.Never)]
    void AddMechLayer(object argLayer);
    [DispId(526582), EditorBrowsable(EditorBrowsableState.Never)]
    void AddSubStack(object argSubstack);
  }

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ICMP_NeedExpandObjectDiffCallback
  {
    /// <summary>
    /// Has a single member that receives one object difference and answers with a bool.
    /// </summary>
    [DispId(528196), EditorBrowsable(EditorBrowsableState.Never)]
    bool NeedExpanding(object argObjectDifference);
  }

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ICMP_Net: ICMP_PCBObject
  {
    /// <summary>
    /// A net carries only a settable name in this contract, beyond whatever ICMP_PCBObject adds.
    /// </summary>
    [DispId(526976)]
    string GetName();
    [DispId(526990)]
    void SetName(string argValue);
  }

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ICMP_NetList
  {
    /// <summary>
    /// Same indexed list shape as ICMP_ConflictingChangeList, with nets passed to Add as object.
    /// </summary>
    [DispId(526939), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Get(int argIndex);
    [DispId(526979)]
    int GetCount();
    [DispId(526977), EditorBrowsable(EditorBrowsableState.Never)]
    void Add(object argNet);
    [DispId(526887)]
    void Delete(int argIndex);
    [DispId(527003)]
    void ClearAll();
  }

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ICMP_Object
  {
    /// <summary>
    /// The handle is a settable string. ICMP_DocumentChanges looks up change kinds by a string
    /// parameter named argObjectHandle.
    /// </summary>
    [DispId(526709)]
    string GetHandle();
    [DispId(526710)]
    void SetHandle(string argValue);
    [DispId(526585)]
    string GetObjectKind();
    /// <summary>
    /// The parent can be read and set. The top parent is read separately, and every one of these
    /// passes through as object.
    /// </summary>
    [DispId(526767), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetParentObject();
    [DispId(527051), EditorBrowsable(EditorBrowsableState.Never)]
    void SetParentObject(object argValue);
    [DispId(527033), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetTopParent();
    /// <summary>
    /// Clone returns a new object as object. CopyFrom takes its source as object, in the same way
    /// as ICMP_Difference.CopyFrom.
    /// </summary>
    [DispId(527114), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Clone();
    [DispId(527116), EditorBrowsable(EditorBrowsableState.Never)]
    void CopyFrom(object argSourceObject);
  }
}
