/*
 * Typed access to a PCB object model: geometry shapes, primitives that each expose one geometry,
 * components, the layer stack, the board and the document. Reads go through the interface's
 * Internal_ members and are cast with as, so a null or unexpected result becomes null. Writes cast
 * their arguments to object, or points to ICMP_Point, and call the interface's own member. The
 * types nest: a document yields a board, and the board yields its layer stack, shape, nets and
 * primitives. Polygon shapes yield contours whose points and segments are read through
 * ICMP_PointListHelper and ICMP_SegmentGeometryListHelper.
 */
namespace EDP {
public static class ICMP_CircleGeometryHelper {
	/// <summary>
	/// Like the arc helper, this builds a new CMP_Point around the result on each call, so the
	/// returned reference is never null, even when the as cast gives null.
	/// </summary>
	public static CMP_Point GetCenterPoint(this ICMP_CircleGeometry cmp_circlegeometryIntf) {
		return new CMP_Point(cmp_circlegeometryIntf.Internal_GetCenterPoint() as ICMP_Point); 
		} //GetCenterPoint
	public static void SetCenterPoint(this ICMP_CircleGeometry cmp_circlegeometryIntf, CMP_Point argValue) {
		ICMP_Point i = (ICMP_Point)argValue;
		cmp_circlegeometryIntf.SetCenterPoint(i); 	
		} //SetCenterPoint
	}
public static class ICMP_ContourGeometryHelper {
	/// <summary>
	/// Straight contours expose a point list, while curved contours expose a segment list, whose
	/// AddArc can hold arc geometries. Both lists are returned as the interface gives them, cast
	/// with as.
	/// </summary>
	public static ICMP_PointList GetPoints(this ICMP_ContourGeometry cmp_contourgeometryIntf) {
		return cmp_contourgeometryIntf.Internal_GetPoints() as ICMP_PointList; 	
		} //GetPoints
	}
public static class ICMP_CurvedContourGeometryHelper {
	public static ICMP_SegmentGeometryList GetSegments(this ICMP_CurvedContourGeometry cmp_curvedcontourgeometryIntf) {
		return cmp_curvedcontourgeometryIntf.Internal_GetSegments() as ICMP_SegmentGeometryList; 	
		} //GetSegments
	}
/// <summary>
/// The polygon and curved polygon helpers have the same shape and differ only in contour type:
/// ICMP_ContourGeometry with point lists versus ICMP_CurvedContourGeometry with segment lists.
/// </summary>
public static class ICMP_PolygonGeometryHelper {
	public static ICMP_ContourGeometry GetContour(this ICMP_PolygonGeometry cmp_polygongeometryIntf, int argIndex) {
		return cmp_polygongeometryIntf.Internal_GetContour(argIndex) as ICMP_ContourGeometry; 	
		} //GetContour
	public static void AddContour(this ICMP_PolygonGeometry cmp_polygongeometryIntf, ICMP_ContourGeometry argContour) {
		object i = (object)argContour;
		cmp_polygongeometryIntf.AddContour(i); 	
		} //AddContour
	/// <summary>
	/// Returns the contour produced by Internal_AddNewContour, whereas AddContour hands over a
	/// contour the caller already has.
	/// </summary>
	public static ICMP_ContourGeometry AddNewContour(this ICMP_PolygonGeometry cmp_polygongeometryIntf) {
		return cmp_polygongeometryIntf.Internal_AddNewContour() as ICMP_ContourGeometry; 	
		} //AddNewContour
	}
public static class ICMP_CurvedPolygonGeometryHelper {
	public static ICMP_CurvedContourGeometry GetContour(this ICMP_CurvedPolygonGeometry cmp_curvedpolygongeometryIntf, int argIndex) {
		return cmp_curvedpolygongeometryIntf.Internal_GetContour(argIndex) as ICMP_CurvedContourGeometry; 	
		} //GetContour
	public static void AddContour(this ICMP_CurvedPolygonGeometry cmp_curvedpolygongeometryIntf, ICMP_CurvedContourGeometry argContour) {
		object i = (object)argContour;
		cmp_curvedpolygongeometryIntf.AddContour(i); 	
		} //AddContour
	public static ICMP_CurvedContourGeometry AddNewContour(this ICMP_CurvedPolygonGeometry cmp_curvedpolygongeometryIntf) {
		return cmp_curvedpolygongeometryIntf.Internal_AddNewContour() as ICMP_CurvedContourGeometry; 	
		} //AddNewContour
	}
public static class ICMP_StackGeometryHelper {
	/// <summary>
	/// Shape, hole and per-layer shape are all handled as ICMP_Geometry: getters cast with as, and
	/// setters pass object.
	/// </summary>
	public static ICMP_Geometry GetShape(this ICMP_StackGeometry cmp_stackgeometryIntf) {
		return cmp_stackgeometryIntf.Internal_GetShape() as ICMP_Geometry; 	
		} //GetShape
	public static void SetShape(this ICMP_StackGeometry cmp_stackgeometryIntf, ICMP_Geometry argValue) {
		object i = (object)argValue;
		cmp_stackgeometryIntf.SetShape(i); 	
		} //SetShape
	public static ICMP_Geometry GetHole(this ICMP_StackGeometry cmp_stackgeometryIntf) {
		return cmp_stackgeometryIntf.Internal_GetHole() as ICMP_Geometry; 	
		} //GetHole
	public static void SetHole(this ICMP_StackGeometry cmp_stackgeometryIntf, ICMP_Geometry argValue) {
		object i = (object)argValue;
		cmp_stackgeometryIntf.SetHole(i); 	
		} //SetHole
	/// <summary>
	/// The layer is passed as object, so the lookup by layer happens entirely inside
	/// Internal_GetShapeOnLayer. The result is null when the cast fails.
	/// </summary>
	public static ICMP_Geometry GetShapeOnLayer(this ICMP_StackGeometry cmp_stackgeometryIntf, ICMP_Layer argLayer) {
		object i = (object)argLayer;
		return cmp_stackgeometryIntf.Internal_GetShapeOnLayer(i) as ICMP_Geometry; 	
		} //GetShapeOnLayer
	/// <summary>
	/// The order is layer first, then geometry, matching the interface's SetShapeOnLayer(i, j).
	/// </summary>
	public static void SetShapeOnLayer(this ICMP_StackGeometry cmp_stackgeometryIntf, ICMP_Layer argLayer, ICMP_Geometry argValue) {
		object i = (object)argLayer;
		object j = (object)argValue;
		cmp_stackgeometryIntf.SetShapeOnLayer(i, j); 	
		} //SetShapeOnLayer
	}
/// <summary>
/// Each primitive helper from here to ICMP_PolygonPourHelper has one GetGeometry, each with a
/// different result type. A track gives a segment, an arc gives an arc geometry, a fill gives a
/// rectangle, a region gives a polygon and a polygon pour gives a curved polygon. A result of any
/// other type comes back as null.
/// </summary>
public static class ICMP_TrackHelper {
	public static ICMP_SegmentGeometry GetGeometry(this ICMP_Track cmp_trackIntf) {
		return cmp_trackIntf.Internal_GetGeometry() as ICMP_SegmentGeometry; 	
		} //GetGeometry
	}
public static class ICMP_ArcHelper {
	public static ICMP_ArcGeometry GetGeometry(this ICMP_Arc cmp_arcIntf) {
		return cmp_arcIntf.Internal_GetGeometry() as ICMP_ArcGeometry; 	
		} //GetGeometry
	}
public static class ICMP_FillHelper {
	public static ICMP_RectGeometry GetGeometry(this ICMP_Fill cmp_fillIntf) {
		return cmp_fillIntf.Internal_GetGeometry() as ICMP_RectGeometry; 	
		} //GetGeometry
	}
public static class ICMP_RegionHelper {
	public static ICMP_PolygonGeometry GetGeometry(this ICMP_Region cmp_regionIntf) {
		return cmp_regionIntf.Internal_GetGeometry() as ICMP_PolygonGeometry; 	
		} //GetGeometry
	}
public static class ICMP_PolygonPourHelper {
	public static ICMP_CurvedPolygonGeometry GetGeometry(this ICMP_PolygonPour cmp_polygonpourIntf) {
		return cmp_polygonpourIntf.Internal_GetGeometry() as ICMP_CurvedPolygonGeometry; 	
		} //GetGeometry
	}
public static class ICMP_ComponentHelper {
	/// <summary>
	/// Designator and comment are both ICMP_Text, and parameters are an ICMP_ParameterList, each
	/// cast from the component's Internal_ getters.
	/// </summary>
	public static ICMP_Text GetDesignator(this ICMP_Component cmp_componentIntf) {
		return cmp_componentIntf.Internal_GetDesignator() as ICMP_Text; 	
		} //GetDesignator
	public static ICMP_Text GetComment(this ICMP_Component cmp_componentIntf) {
		return cmp_componentIntf.Internal_GetComment() as ICMP_Text; 	
		} //GetComment
	public static ICMP_ParameterList GetParameters(this ICMP_Component cmp_componentIntf) {
		return cmp_componentIntf.Internal_GetParameters() as ICMP_ParameterList; 	
		} //GetParameters
	}
public static class ICMP_LayerStackHelper {
	/// <summary>
	/// Sub-stacks and mechanical layers are two separate indexed collections on the layer stack.
	/// Each has Get by index, an AddNew that returns the interface's new item, and an Add that
	/// takes an existing one.
	/// </summary>
	public static ICMP_SubStack GetSubStack(this ICMP_LayerStack cmp_layerstackIntf, int argIndex) {
		return cmp_layerstackIntf.Internal_GetSubStack(argIndex) as ICMP_SubStack; 	
		} //GetSubStack
	public static ICMP_SubStack AddNewSubStack(this ICMP_LayerStack cmp_layerstackIntf) {
		return cmp_layerstackIntf.Internal_AddNewSubStack() as ICMP_SubStack; 	
		} //AddNewSubStack
	public static ICMP_MechanicalLayer GetMechLayer(this ICMP_LayerStack cmp_layerstackIntf, int argIndex) {
		return cmp_layerstackIntf.Internal_GetMechLayer(argIndex) as ICMP_MechanicalLayer; 	
		} //GetMechLayer
	public static ICMP_MechanicalLayer AddNewMechLayer(this ICMP_LayerStack cmp_layerstackIntf) {
		return cmp_layerstackIntf.Internal_AddNewMechLayer() as ICMP_MechanicalLayer; 	
		} //AddNewMechLayer
	public static void AddMechLayer(this ICMP_LayerStack cmp_layerstackIntf, ICMP_MechanicalLayer argLayer) {
		object i = (object)argLayer;
		cmp_layerstackIntf.AddMechLayer(i); 	
		} //AddMechLayer
	public static void AddSubStack(this ICMP_LayerStack cmp_layerstackIntf, ICMP_SubStack argSubstack) {
		object i = (object)argSubstack;
		cmp_layerstackIntf.AddSubStack(i); 	
		} //AddSubStack
	}
public static class ICMP_BoardHelper {
	public static ICMP_LayerStack GetLayerStack(this ICMP_Board cmp_boardIntf) {
		return cmp_boardIntf.Internal_GetLayerStack() as ICMP_LayerStack; 	
		} //GetLayerStack
	/// <summary>
	/// The origin is a point, so it follows the CMP_Point pattern: a new wrapper on read and a cast
	/// to ICMP_Point on write.
	/// </summary>
	public static CMP_Point GetOrigin(this ICMP_Board cmp_boardIntf) {
		return new CMP_Point(cmp_boardIntf.Internal_GetOrigin() as ICMP_Point); 
		} //GetOrigin
	public static void SetOrigin(this ICMP_Board cmp_boardIntf, CMP_Point argValue) {
		ICMP_Point i = (ICMP_Point)argValue;
		cmp_boardIntf.SetOrigin(i); 	
		} //SetOrigin
	/// <summary>
	/// The board shape is an ICMP_CurvedPolygonGeometry, the same type a polygon pour returns, so
	/// the curved polygon helpers apply to it.
	/// </summary>
	public static ICMP_CurvedPolygonGeometry GetBoardShape(this ICMP_Board cmp_boardIntf) {
		return cmp_boardIntf.Internal_GetBoardShape() as ICMP_CurvedPolygonGeometry; 	
		} //GetBoardShape
	public static ICMP_NetList GetNets(this ICMP_Board cmp_boardIntf) {
		return cmp_boardIntf.Internal_GetNets() as ICMP_NetList; 	
		} //GetNets
	public static ICMP_PrimitiveList GetPrimitives(this ICMP_Board cmp_boardIntf) {
		return cmp_boardIntf.Internal_GetPrimitives() as ICMP_PrimitiveList; 	
		} //GetPrimitives
	}
public static class ICMP_PCBDocumentHelper {
	/// <summary>
	/// Entry point into the model: callers reach the board here, and through it the layer stack,
	/// nets and primitives.
	/// </summary>
	public static ICMP_Board GetBoard(this ICMP_PCBDocument cmp_pcbdocumentIntf) {
		return cmp_pcbdocumentIntf.Internal_GetBoard() as ICMP_Board; 	
		} //GetBoard
	}
}
