/*
 * Adds typed extension methods to the comparison server and its PCB helpers, whose own members
 * pass geometry, changes and objects as plain object. Arguments are widened to object on the way
 * in, and results are narrowed back with as, so a result of another type turns into null instead
 * of throwing. The comparison server acts as a factory for comparers, appliers, serializers,
 * lists, geometry shapes and PCB primitives. Among them are a geometry converter that turns PCB
 * objects into geometry and a changes grouper that splits a change set by layer or by net. A
 * three-way comparer, built from base, mine and theirs boards, reports its results and conflicts.
 * The PCB-side inputs are untyped object, so the compiler checks nothing about them.
 */
namespace EDP
{
    /// <summary>
    /// PCB inputs here are taken as object, so a wrong kind of PCB object is not caught at compile
    /// time; it shows up only as whatever the converter returns, and a non-matching result becomes
    /// null.
    /// </summary>
    public static class ICMP_PCBGeometryConverterHelper
    {
        public static ICMP_CurvedContourGeometry ConvertToCurvedContour(this ICMP_PCBGeometryConverter cmp_pcbgeometryconverterIntf, ICMP_ContourGeometry argContour)
        {
            // The cast to object is a reference conversion: the same contour reference reaches the
            // converter, and null stays null.
            object i = (object)argContour;
            return cmp_pcbgeometryconverterIntf.Internal_ConvertToCurvedContour(i) as ICMP_CurvedContourGeometry;
        }
        /// <summary>
        /// Goes the opposite way from ConvertToCurvedContour, from curved contour to line contour;
        /// the two are separate converter members, and nothing here makes them round-trip.
        /// </summary>
        public static ICMP_ContourGeometry ConvertToLineContour(this ICMP_PCBGeometryConverter cmp_pcbgeometryconverterIntf, ICMP_CurvedContourGeometry argContour)
        {
            object i = (object)argContour;
            return cmp_pcbgeometryconverterIntf.Internal_ConvertToLineContour(i) as ICMP_ContourGeometry;
        }
        /// <summary>
        /// Board outline geometry comes back as a curved polygon, the same result type as polygon
        /// and region geometry below.
        /// </summary>
        public static ICMP_CurvedPolygonGeometry GetPCBBoardOutlineGeometry(this ICMP_PCBGeometryConverter cmp_pcbgeometryconverterIntf, object argPCBBoardOutline)
        {
            object i = (object)argPCBBoardOutline;
            return cmp_pcbgeometryconverterIntf.Internal_GetPCBBoardOutlineGeometry(i) as ICMP_CurvedPolygonGeometry;
        }
        public static ICMP_ContourGeometry GetPCBContourGeometry(this ICMP_PCBGeometryConverter cmp_pcbgeometryconverterIntf, object argPCBContour)
        {
            object i = (object)argPCBContour;
            return cmp_pcbgeometryconverterIntf.Internal_GetPCBContourGeometry(i) as ICMP_ContourGeometry;
        }
        public static ICMP_CurvedPolygonGeometry GetPCBPolygonGeometry(this ICMP_PCBGeometryConverter cmp_pcbgeometryconverterIntf, object argPCBPolygon)
        {
            object i = (object)argPCBPolygon;
            return cmp_pcbgeometryconverterIntf.Internal_GetPCBPolygonGeometry(i) as ICMP_CurvedPolygonGeometry;
        }
        /// <summary>
        /// Unlike GetPCBPolygonGeometry, this returns a plain ICMP_PolygonGeometry, so the result
        /// must not be treated as curved.
        /// </summary>
        public static ICMP_PolygonGeometry GetPCBGeometricPolygonGeometry(this ICMP_PCBGeometryConverter cmp_pcbgeometryconverterIntf, object argPCBGeometricPolygon)
        {
            object i = (object)argPCBGeometricPolygon;
            return cmp_pcbgeometryconverterIntf.Internal_GetPCBGeometricPolygonGeometry(i) as ICMP_PolygonGeometry;
        }
        public static ICMP_CurvedPolygonGeometry GetPCBRegionGeometry(this ICMP_PCBGeometryConverter cmp_pcbgeometryconverterIntf, object argPCBRegion)
        {
            object i = (object)argPCBRegion;
            return cmp_pcbgeometryconverterIntf.Internal_GetPCBRegionGeometry(i) as ICMP_CurvedPolygonGeometry;
        }
        /// <summary>
        /// Split lines and bending lines are both read from a board outline object and both come
        /// back as a segment list; they differ only in the converter member called.
        /// </summary>
        public static ICMP_SegmentGeometryList GetPCBSplitLinesGeometry(this ICMP_PCBGeometryConverter cmp_pcbgeometryconverterIntf, object argPCBBoardOutline)
        {
            object i = (object)argPCBBoardOutline;
            return cmp_pcbgeometryconverterIntf.Internal_GetPCBSplitLinesGeometry(i) as ICMP_SegmentGeometryList;
        }
        public static ICMP_SegmentGeometryList GetPCBBendingLinesGeometry(this ICMP_PCBGeometryConverter cmp_pcbgeometryconverterIntf, object argPCBBoardOutline)
        {
            object i = (object)argPCBBoardOutline;
            return cmp_pcbgeometryconverterIntf.Internal_GetPCBBendingLinesGeometry(i) as ICMP_SegmentGeometryList;
        }
        /// <summary>
        /// A single PCB arc becomes one arc geometry; a null or wrongly typed result yields null.
        /// </summary>
        public static ICMP_ArcGeometry GetPCBArcGeometry(this ICMP_PCBGeometryConverter cmp_pcbgeometryconverterIntf, object argPCBArc)
        {
            object i = (object)argPCBArc;
            return cmp_pcbgeometryconverterIntf.Internal_GetPCBArcGeometry(i) as ICMP_ArcGeometry;
        }
    }

    /// <summary>
    /// Regroups one collection difference into a list of differences, by layer or by net; the input
    /// is passed as object and the list is narrowed back with as.
    /// </summary>
    public static class ICMP_PCBChangesGrouperHelper
    {
        public static ICMP_CollectionPropertyDifferenceList GroupByLayer(this ICMP_PCBChangesGrouper cmp_pcbchangesgrouperIntf, ICMP_CollectionPropertyDifference argInputChanges)
        {
            object i = (object)argInputChanges;
            return cmp_pcbchangesgrouperIntf.Internal_GroupByLayer(i) as ICMP_CollectionPropertyDifferenceList;
        }
        public static ICMP_CollectionPropertyDifferenceList GroupByNet(this ICMP_PCBChangesGrouper cmp_pcbchangesgrouperIntf, ICMP_CollectionPropertyDifference argInputChanges)
        {
            object i = (object)argInputChanges;
            return cmp_pcbchangesgrouperIntf.Internal_GroupByNet(i) as ICMP_CollectionPropertyDifferenceList;
        }
    }

    /// <summary>
    /// Reads results from a comparer built by CreatePCBThreeWayComparer, which fixes the base, mine
    /// and theirs boards when it is created.
    /// </summary>
    public static class ICMP_PCBThreeWayComparerHelper
    {
        public static ICMP_DocumentChanges GetComparisonResults(this ICMP_PCBThreeWayComparer cmp_pcbthreewaycomparerIntf)
        {
            // The whole change set of the comparison is returned as ICMP_DocumentChanges, or null
            // if the comparer returns another type.
            return cmp_pcbthreewaycomparerIntf.Internal_GetComparisonResults() as ICMP_DocumentChanges;
        }
        public static bool IsConflictingChange(this ICMP_PCBThreeWayComparer cmp_pcbthreewaycomparerIntf, ICMP_ObjectDifference argChangeToCheck)
        {
            // The difference is widened to object. A variable of type object cannot bind back to
            // this extension, so the call reaches the comparer's own object member, and its bool
            // is returned unchanged.
            object i = (object)argChangeToCheck;
            return cmp_pcbthreewaycomparerIntf.IsConflictingChange(i);
        }
        /// <summary>
        /// Conflicts come back as their own list, separate from the full results of
        /// GetComparisonResults.
        /// </summary>
        public static ICMP_ConflictingChangeList GetConflicts(this ICMP_PCBThreeWayComparer cmp_pcbthreewaycomparerIntf)
        {
            return cmp_pcbthreewaycomparerIntf.Internal_GetConflicts() as ICMP_ConflictingChangeList;
        }
    }

    /// <summary>
    /// Each factory hands back whatever the server's matching Internal_Create member returns, cast
    /// with as; this layer neither caches nor reuses objects, and a null or non-matching result
    /// reaches the caller as null.
    /// </summary>
    public static class ICMP_ComparisonServerHelper
    {
        /// <summary>
        /// Schematic and PCB comparers share the ICMP_DocumentComparer type, so only the factory
        /// chosen decides which kind the caller holds.
        /// </summary>
        public static ICMP_DocumentComparer CreateSCHComparer(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateSCHComparer() as ICMP_DocumentComparer;
        }
        public static ICMP_DocumentComparer CreatePCBComparer(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreatePCBComparer() as ICMP_DocumentComparer;
        }
        /// <summary>
        /// The object model comparer is a different type from the document comparers above.
        /// </summary>
        public static ICMP_ObjectModelComparer CreatePCBObjectModelComparer(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreatePCBObjectModelComparer() as ICMP_ObjectModelComparer;
        }
        public static ICMP_PCBChangesApplier CreatePCBChangesApplier(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreatePCBChangesApplier() as ICMP_PCBChangesApplier;
        }
        public static ICMP_PCBObjectModelImporter CreatePCBObjectModelImporter(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreatePCBObjectModelImporter() as ICMP_PCBObjectModelImporter;
        }
        public static ICMP_ChangesSerializer CreateChangesSerializer(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateChangesSerializer() as ICMP_ChangesSerializer;
        }
        public static ICMP_PCBObjectsSerializer CreatePCBObjectsSerializer(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreatePCBObjectsSerializer() as ICMP_PCBObjectsSerializer;
        }
        /// <summary>
        /// Creates a PCB object model document to be filled through the importer or the object
        /// factories below.
        /// </summary>
        public static ICMP_PCBDocument CreatePCBObjectModelDocument(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreatePCBObjectModelDocument() as ICMP_PCBDocument;
        }
        public static ICMP_ObjectDifference CreateObjectDifference(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateObjectDifference() as ICMP_ObjectDifference;
        }
        public static ICMP_ObjectList CreateObjectList(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateObjectList() as ICMP_ObjectList;
        }
        public static ICMP_CollectionPropertyDifferenceList CreateCollectionPropertyDifferenceList(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateCollectionPropertyDifferenceList() as ICMP_CollectionPropertyDifferenceList;
        }
        public static ICMP_InterfaceList CreateInterfaceList(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateInterfaceList() as ICMP_InterfaceList;
        }
        public static ICMP_StringList CreateStringList(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateStringList() as ICMP_StringList;
        }
        public static ICMP_SubStack CreateSubstack(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateSubstack() as ICMP_SubStack;
        }
        /// <summary>
        /// The layer kind is the one creation argument in this group that is an enum.
        /// </summary>
        public static ICMP_Layer CreateLayer(this ICMP_ComparisonServer cmp_comparisonserverIntf, TCMP_LayerKind argKind)
        {
            // The enum is sent as its underlying int, e.g. a kind whose value is 2 arrives as 2.
            int i = (int)argKind;
            return cmp_comparisonserverIntf.Internal_CreateLayer(i) as ICMP_Layer;
        }
        public static ICMP_PrimitiveList CreatePrimitiveList(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreatePrimitiveList() as ICMP_PrimitiveList;
        }
        public static ICMP_ObjectDifferenceList CreateObjectDifferenceList(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateObjectDifferenceList() as ICMP_ObjectDifferenceList;
        }
        public static ICMP_DocumentChanges CreateDocumentChanges(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateDocumentChanges() as ICMP_DocumentChanges;
        }
        public static ICMP_SimplePropertyDifference CreateSimplePropertyDifference(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateSimplePropertyDifference() as ICMP_SimplePropertyDifference;
        }
        public static ICMP_ObjectPropertyDifference CreateObjectPropertyDifference(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateObjectPropertyDifference() as ICMP_ObjectPropertyDifference;
        }
        public static ICMP_CollectionPropertyDifference CreateCollectionPropertyDifference(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateCollectionPropertyDifference() as ICMP_CollectionPropertyDifference;
        }
        /// <summary>
        /// The geometry factories take no arguments, so any shape data must be set on the returned
        /// object.
        /// </summary>
        public static ICMP_StackGeometry CreateStackGeometry(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateStackGeometry() as ICMP_StackGeometry;
        }
        public static ICMP_PolygonGeometry CreatePolygonGeometry(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreatePolygonGeometry() as ICMP_PolygonGeometry;
        }
        public static ICMP_CurvedPolygonGeometry CreateCurvedPolygonGeometry(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateCurvedPolygonGeometry() as ICMP_CurvedPolygonGeometry;
        }
        public static ICMP_ContourGeometry CreateContourGeometry(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateContourGeometry() as ICMP_ContourGeometry;
        }
        public static ICMP_CurvedContourGeometry CreateCurvedContourGeometry(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateCurvedContourGeometry() as ICMP_CurvedContourGeometry;
        }
        public static ICMP_RoundedRectGeometry CreateRoundedRectGeometry(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateRoundedRectGeometry() as ICMP_RoundedRectGeometry;
        }
        public static ICMP_RectGeometry CreateRectGeometry(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateRectGeometry() as ICMP_RectGeometry;
        }
        public static ICMP_CircleGeometry CreateCircleGeometry(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateCircleGeometry() as ICMP_CircleGeometry;
        }
        public static ICMP_ArcGeometry CreateArcGeometry(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateArcGeometry() as ICMP_ArcGeometry;
        }
        public static ICMP_SegmentGeometry CreateSegmentGeometry(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateSegmentGeometry() as ICMP_SegmentGeometry;
        }
        /// <summary>
        /// The PCB primitive factories, from net to component, likewise take no arguments.
        /// </summary>
        public static ICMP_Net CreateNet(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateNet() as ICMP_Net;
        }
        public static ICMP_Track CreateTrack(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateTrack() as ICMP_Track;
        }
        public static ICMP_Arc CreateArc(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateArc() as ICMP_Arc;
        }
        public static ICMP_Fill CreateFill(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateFill() as ICMP_Fill;
        }
        public static ICMP_Region CreateRegion(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateRegion() as ICMP_Region;
        }
        public static ICMP_PolygonPour CreatePolygonPour(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreatePolygonPour() as ICMP_PolygonPour;
        }
        public static ICMP_Via CreateVia(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateVia() as ICMP_Via;
        }
        public static ICMP_Pad CreatePad(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreatePad() as ICMP_Pad;
        }
        public static ICMP_Text CreateText(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateText() as ICMP_Text;
        }
        public static ICMP_Component CreateComponent(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateComponent() as ICMP_Component;
        }
        public static ICMP_PCBGeometryConverter CreatePCBGeometryConverter(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreatePCBGeometryConverter() as ICMP_PCBGeometryConverter;
        }
        public static ICMP_PCBChangesGrouper CreateChangesGrouper(this ICMP_ComparisonServer cmp_comparisonserverIntf)
        {
            return cmp_comparisonserverIntf.Internal_CreateChangesGrouper() as ICMP_PCBChangesGrouper;
        }
        /// <summary>
        /// The finder is bound to the board given at creation; the board is untyped object, so
        /// nothing checks here that it is a board.
        /// </summary>
        public static ICMP_PCBObjectFinder CreatePCBObjectFinder(this ICMP_ComparisonServer cmp_comparisonserverIntf, object argPCBBoard)
        {
            object i = (object)argPCBBoard;
            return cmp_comparisonserverIntf.Internal_CreatePCBObjectFinder(i) as ICMP_PCBObjectFinder;
        }
        /// <summary>
        /// The order of the three boards sets their roles: base, then mine, then theirs. Swapping
        /// two of them would change which side a difference is put down to.
        /// </summary>
        public static ICMP_PCBThreeWayComparer CreatePCBThreeWayComparer(this ICMP_ComparisonServer cmp_comparisonserverIntf, object argBasePCBBoard, object argMinePCBBoard, object argTheirsPCBBoard)
        {
            object i = (object)argBasePCBBoard;
            object j = (object)argMinePCBBoard;
            object q = (object)argTheirsPCBBoard;
            // i, j and q are passed positionally in that same order.
            return cmp_comparisonserverIntf.Internal_CreatePCBThreeWayComparer(i, j, q) as ICMP_PCBThreeWayComparer;
        }
    }
}
