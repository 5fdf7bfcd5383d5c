using System.Collections.Generic;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// BoardGeometry service provides methods for retrieving the geometry from board objects
    /// and processing the geometry in various ways.
    /// The board geometry service is intended to hide all specifics of the various board APIs
    /// by providing a unified interface for geometry operations (retrieval and processing).
    /// The methods provided by this interface usually have counterparts in native (platform API
    /// and plugin) geometry services/APIs. Keep in mind that board geometry service is not intended to do the job
    /// of the applications that have their own geometry APIs that are directly accessible to client-side code.
    /// </summary>
    public interface IBoardGeometryService
    {
        /// <summary>Retrieves a geometric shape for a single corner of a given hole.
        /// This method can be used to determine the shape of the hole.</summary>
        GeometricShape GetHoleShape(BoardHole hole);

        /// <summary>
        /// Returns a shape that may differ from the input; callers should use the returned value
        /// rather than assume the argument was changed in place.
        /// </summary>
        GeometricShape SimplifyShape (GeometricShape shape);

        /// <summary>Retrieves a full geometric shape of a given board object (not just the outline). The units are in 
        /// "natural" platform units (i.e. mils for AD board objects and millimeters for SWPCB board objects).
        /// It is advised that the client code should avoid speculatively clearing the cache, because this method is 
        /// relatively quite expensive, performance-wise.
        /// </summary>
        /// <returns>The shape.GeometricShapes are supposed to be used independently and not as a part of 
        /// an existing object structure - this method is the way to obtain a GeometricShape instance. 
        /// The shape is allocated in the heap and does not depend on the freeing of the source board data (istead, 
        /// it copies all relevant data from board data).</returns>
        GeometricShape GetBoardObjectShape(BoardObject boardObject, IDesignData boardData);

        /// <returns>
        /// The returned enumeration contains all individual shapes representing the given copper entity. Each shape belongs to its own layer.
        /// </returns>
        IEnumerable<GeometricShape> GetCopperObjectShape(CopperDM_Body copper, IDesignData boardData);

        /// <summary>
        /// Retrieves the placement of the given board object.
        /// </summary>
        BoardObjectPlacementData GetBoardObjectPlacementData(BoardObject boardObject);

        /// <summary>
        /// Returns true, if the two placements are equal (within Y axis changes).
        /// </summary>
        bool ArePlacementsEqual(BoardObjectPlacementData a, BoardObjectPlacementData b);

        /// <summary>
        /// Simplifies the supplied shape while greatly increasing the speed of some (typical) shape operations. 
        /// This change may be however quite destructive at times: it may distort the shape or remove 
        /// small details completely. Typical scenarios in which this method should be called: 
        /// 1. geometry import 
        /// 2. geometry transfers between the platfroms and the plugins.
        /// 
        /// This method should not be called for internal purposes (i.e. to increase the performance of 
        /// certain shape operations). This is the job of the "optimization code" in the Geometry API 
        /// (which has yet to be implemented at the time of this writing).
        /// </summary>
        /// <returns>The supplied shape with added complexity restrictions or the 
        /// original shape - if there was no need to modify it.
        /// </returns>
        PolylineShape SimplifyPolyline(PolylineShape polyline);

        /// <summary>
        /// Same as previous function, but with user-specified epsilon afterwards  
        /// </summary>
        PolylineShape SimplifyPolyline(PolylineShape polyline, int epsilon);

        /// <summary>
        /// Applies the specified coordinate system translation, to the physical board (its board objects) and logical objects.
        /// </summary>
        void ApplyCoordinateSystemTranslation ( IDesignData board, BoardPoint translation );

        /// <summary> 	
        ///
	    /// Returns all points in the supplied shapes in a one list.
        /// The point list may contain points not in the outline of the shape - bounding points of bezier 
        /// curves etc.
        /// 
	    /// The method is intended to determine whether the shape lies within a bounding rectangle of given area.
	    /// </summary> 	
	    /// <returns>The samples (as points).</returns> 	
        BoardPoint[] GetShapeOutlinePoints(GeometricShape[] shapes);

        /// <summary>
        /// Returns the origin of the given shape.
        /// </summary>
        BoardPoint DetermineShapeLocation(ComplexShape complexShape);

        /// <summary>
        /// Returns the "bounding board rectangle" for the provided shape.
        /// </summary>
        BoardRect GetShapeBoundingBox(GeometricShape shape);

        /// <summary>
        /// New version of <see cref="GetShapeBoundingBox"/> that uses either fast algorthm (bezier curve bouncing box)
        /// or algorithm that /preciselly/ sets up bounding box, which is overlaping with the shape shape shape.
        /// </summary>
        /// <param name="shape">The shape</param>
        /// <param name="precise">Determines which algorithm should be used.</param>
        /// <returns></returns>
        BoardRect GetShapeBoundingBox2(GeometricShape shape, bool precise);

        /// <summary>
        /// Returns a bounding rectangle for a supplied set of rectangles.
        /// </summary>
        BoardRect GetRectsBoundingBox(BoardRect[] rects);

        /// <summary>
        /// Repairs a shape chain (a list of shapes that represents a closed polygon). In specific, 
        /// fixes the directions of arcs and all small gaps that may exist between the end of one 
        /// shape and the beggining of another shape.
        /// </summary>
        GeometricShape[] NormalizeShapeChain(GeometricShape[] shapes);

        /// <summary>
        /// Returns geometric shape of a stadium by supplying a bounding rectangle
        /// </summary>
        ComplexShape GetStadiumShape(int width, int height);

    }
}
