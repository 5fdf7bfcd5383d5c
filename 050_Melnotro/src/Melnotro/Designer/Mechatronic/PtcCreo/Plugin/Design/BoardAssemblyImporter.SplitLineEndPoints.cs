/*
 * Finds the two model points in a Creo part where a board split line's ends should attach, and
 * maintains board regions in the assembly. The region work covers moving a component to another
 * region, removing placement constraints, deleting split areas with their sketches, and creating
 * split areas. The point search runs up to three strategies in a fixed order: vertical edges
 * meeting the Z=0 plane, then front-surface edges at Z=0 near the split line ends, then any such
 * front-surface edge. All three share the same ref start and end items, so anything an earlier
 * strategy found is kept and later ones only fill what is still null. A candidate point is
 * accepted only when IsSelectable can build a selection for it in the split-area part path. Each
 * region operation resolves the region part through assemblyExplorer and logs and skips any region
 * whose part is not found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Contracts.Design;
using static Melnotro.Designer.Mechatronic.Contracts.Design.Board.MultiRegionUtils;
using Melnotro.Designer.Mechatronic.Contracts.Properties;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using CreoApp.CreoHost;
using static CreoApp.CreoHost.ProCurveData;
using PolylineShape = Melnotro.Designer.Mechatronic.Contracts.PolylineShape;
using ComplexShape = Melnotro.Designer.Mechatronic.Contracts.ComplexShape;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    internal partial class BoardAssemblyImporter : IDisposable
    {
		/// <summary>
		/// Tells whether a curve with the given ends matches any edge of the same curve type in
		/// frontSurfacesEdges. Line ends come straight from the line data, and arc ends are
		/// evaluated at parameters 1 and 0. A match needs both ends within geometryEpsilon, in
		/// either direction. An empty list gives false.
		/// </summary>
		internal bool IsFrontSurfaceEdge(List<ICurve> frontSurfacesEdges, ProEnttype curveType, 
											Point3D startPoint, Point3D endPoint, double geometryEpsilon)
			{
				// Проверка для начальной точки и конечной точки
				foreach (var edge in frontSurfacesEdges.Where(e => e.CurveType == curveType))
				{
					Point3D edgeStartPoint, edgeEndPoint;

					// Для линий напрямую извлекаем точки
					if (edge.CurveType == ProEnttype.LINE)
					{
						edgeStartPoint = edge.Data.LineData.End1;
						edgeEndPoint = edge.Data.LineData.End2;
					}
					// Для дуг берем начальную и конечную точку дуги (не центр)
					else
					{
						// Parameter 1 is taken as the start and 0 as the end, the same convention
						// the horizontal searches use, so an arc passed in from there is compared
						// with its own end points.
						edgeStartPoint = edge.EvaluateXYZ(1); // Начало дуги
						edgeEndPoint = edge.EvaluateXYZ(0);   // Конец дуги
					}

					// Точки могут быть в любом направлении, поэтому проверяем обе комбинации
					if ((edgeStartPoint.Equals(startPoint, geometryEpsilon) && edgeEndPoint.Equals(endPoint, geometryEpsilon)) ||
						(edgeEndPoint.Equals(startPoint, geometryEpsilon) && edgeStartPoint.Equals(endPoint, geometryEpsilon)))
					{
						// The first matching edge ends the search; no further edges are examined.
						return true;
					}
				}

				return false;
			}

		/// <summary>
		/// Collects the contour edges of every front surface that
		/// GetFrontSurfacesFromSplitLineFeature returns for the split feature. Only non-null LINE
		/// or ARC edges that carry line or arc data are kept. The result is the reference list
		/// IsFrontSurfaceEdge checks against.
		/// </summary>
		internal static List<ICurve> GetSplitAreaFrontSurfaceEdges(ProFeature splitArea, GeometryTransformService transformService)
		{
			var frontSurfacesEdges = new List<ICurve>();

			// Получаем все поверхности из SPLIT_LINE фичи
			foreach (var item in GetFrontSurfacesFromSplitLineFeature(splitArea, transformService))
			{
				var surface = item.ToSurface();
				var surfaceEdges = surface.ContourEdges;

				foreach (var edge in surfaceEdges)
				{
					if (edge != null && edge.Data != null)
					{
						// Проверяем как прямые линии, так и дуги
						if (edge.CurveType.Equals(ProEnttype.LINE) || 
							edge.CurveType.Equals(ProEnttype.ARC))
						{
							// An edge passes if either data block is present; the curve type check
							// above has already limited it to a line or an arc.
							if (edge.Data.LineData != null || edge.Data.ArcData != null)
							{
								frontSurfacesEdges.Add(edge);
							}
						}
					}
				}
			}

			return frontSurfacesEdges;
		}

        /// <summary>
        /// Tries three strategies in turn, stopping at the first one that leaves both ref items
        /// set. Each strategy keeps whatever the earlier ones already filled in, so the end result
        /// can combine points from different strategies. Returns false if none completes the pair.
        /// </summary>
        private bool FindSplitLineEndPointsOnGeometry(
            BoardRegion parentRegion, ProPart parentPart, BoardRegion region, ProPart part,
            SplitLine splitLine, ProFeature splitArea, ProAsmcomppath spliAreaPartPath,
            ref ProModelitem splitAreaStartPointItem, ref Point3D splitAreaStartPoint,
            ref ProModelitem splitAreaEndPointItem, ref Point3D splitAreaEndPoint)
        {
            GeometryTransformService transformService = new GeometryTransformService(parentPart);

            var offset = GetInflateOffset(parentPart);
            // The part's inflate offset is scaled by five and converted into Creo units; it
            // becomes the loose tolerance for matching split line ends. For example, an offset of
            // 10 gives 50 design units before conversion.
            int inflateOffset = offset * 5;
            var parentInflateOffsetCreo = transformService.AdToCreo(inflateOffset);
            // Only a flex parent region gets a containment shape, its region outline simplified
            // and inflated by the same 50-unit margin. Otherwise the value is null, and so is the
            // result of the `as` cast when the inflated shape is not a PolylineShape; in both
            // cases no containment filter is applied.
            PolylineShape offsetShape = parentRegion.IsFlex ? ShapesFactory.SimplifyAndInflateShape(region.Shape, inflateOffset) as PolylineShape : null;

            // Vertical edges are tried first, so a point found here takes priority over any
            // horizontal edge.
            if (FindSplitLineEndPointsOnVerticalEdges(parentPart, splitLine, splitArea, ref splitAreaStartPointItem,
                                                      ref splitAreaStartPoint, ref splitAreaEndPointItem,
                                                      ref splitAreaEndPoint, parentInflateOffsetCreo,
                                                      transformService, offsetShape, spliAreaPartPath))
            {
                return true;
            }

            // Front-surface edges are gathered only when the vertical search fails, and both
            // horizontal searches share this list.
            var frontSurfacesEdges = GetSplitAreaFrontSurfaceEdges(splitArea, transformService);

            if (FindSplitLineEndPointsOnHorizontalEdges(parentPart, splitLine, splitArea, ref splitAreaStartPointItem,
                                                        ref splitAreaStartPoint, ref splitAreaEndPointItem,
                                                        ref splitAreaEndPoint, parentInflateOffsetCreo,
                                                        transformService, offsetShape, frontSurfacesEdges, spliAreaPartPath))
            {
                return true;}

            // This is the last fallback; it ignores the split line coordinates and takes any
            // eligible front-surface edge.
            if (FindSplitLinePointsOnHorizontalEdges(parentPart, splitArea, ref splitAreaStartPointItem,
                                                     ref splitAreaStartPoint, ref splitAreaEndPointItem,
                                                     ref splitAreaEndPoint, transformService, offsetShape, 
                                                     frontSurfacesEdges, spliAreaPartPath))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Looks for vertical line edges of the split feature whose bottom vertex lies on Z=0 and
        /// sits within epsilonToFind of a split line end. Matching vertices are stored as
        /// PRO_EDGE_START or PRO_EDGE_END model items. Returns true only when both items are set.
        /// </summary>
        private bool FindSplitLineEndPointsOnVerticalEdges(ProPart part, SplitLine splitLine, ProFeature feature,
                                                           ref ProModelitem splitAreaStartPointItem,
                                                           ref Point3D splitAreaStartPoint,
                                                           ref ProModelitem splitAreaEndPointItem,
                                                           ref Point3D splitAreaEndPoint, double epsilonToFind,
                                                           GeometryTransformService transformService,
                                                           PolylineShape offsetShape, ProAsmcomppath spliAreaPartPath)
        {
            if (splitLine == null || feature == null)
            {
                return false;
            }

            // A pair completed by an earlier call is returned as is and never overwritten.
            if (splitAreaStartPointItem != null && splitAreaEndPointItem != null)
            {
                return true;
            }

            // The split line is planar, so its ends are placed on the Z=0 plane in Creo
            // coordinates to compare them with edge vertices.
            var splitLineStartPoint =
                new Point3D(transformService.AdToCreo(splitLine.StartPoint.X), 
                    transformService.AdToCreo(splitLine.StartPoint.Y),
                    0);
            var splitLineEndPoint =
                new Point3D(transformService.AdToCreo(splitLine.EndPoint.X), 
                    transformService.AdToCreo(splitLine.EndPoint.Y), 
                    0);

            var geometryEpsilon = transformService.GeometryEpsilon;

            var edges = feature.GetGeometryItems(ProType.PRO_EDGE).Where(g => g.IsValid && g.IsActive);

            foreach (var surfaceItem in edges)
            {
                var edge = surfaceItem.ToEdge();
                if (edge?.Data == null)
                {
                    continue;
                }

                if (edge.CurveType != ProEnttype.LINE || edge.Data.LineData == null)
                {
                    continue;
                }

                var lineData = edge.Data.LineData;
                Point3D end1 = lineData.End1;
                Point3D end2 = lineData.End2;

                // An edge counts as vertical when X and Y agree within geometryEpsilon and Z
                // differs by more than it. For example, ends (5,5,0) and (5,5,1.6) pass, while
                // (5,5,0) and (6,5,0) are skipped.
                if (!((Math.Abs(end1.X - end2.X) < geometryEpsilon) &&
                      (Math.Abs(end1.Y - end2.Y) < geometryEpsilon) &&
                      (Math.Abs(end1.Z - end2.Z) > geometryEpsilon)))
                {
                    continue;
                }

                // Only end1 is tested because both ends of a vertical edge share the same X and Y.
                if (offsetShape != null && !IsPointInShape(offsetShape, end1, transformService))
                {
                    continue;
                }

                // Only the end on the Z=0 plane stays a candidate, and the other is nulled so the
                // matching blocks below skip it. With end1.Z=0 and end2.Z=1.6, only end1 is
                // offered; an edge with neither end at zero is skipped.
                if (Math.Abs(end1.Z - 0) < geometryEpsilon)
                {
                    end2 = null;
                }
                else if (Math.Abs(end2.Z - 0) < geometryEpsilon)
                {
                    end1 = null;
                }
                else
                {
                    continue;
                }

                // The edge id combined with PRO_EDGE_START or PRO_EDGE_END selects the vertex item
                // at that end of the edge.
                var modelItemId = surfaceItem.ModelItemId;

                if (splitAreaStartPointItem == null)
                {
                    // The position test uses the loose epsilonToFind. The geometryEpsilon test
                    // keeps the start from landing on the vertex already chosen as the end.
                    if (end1 != null && splitLineStartPoint.Equals(end1, epsilonToFind) &&
                        (splitAreaEndPointItem == null || !splitAreaEndPoint.Equals(end1, geometryEpsilon)))
                    {
						var tempItem = part.GetModelItemById(ProType.PRO_EDGE_START, modelItemId);
						if (IsSelectable(tempItem, spliAreaPartPath))
						{
							splitAreaStartPointItem = tempItem;
							splitAreaStartPoint = end1;
						}
                    }

                    // End2 is tried only when end1 did not produce a start item.
                    if (splitAreaStartPointItem == null && end2 != null && splitLineStartPoint.Equals(end2, epsilonToFind) &&
                        (splitAreaEndPointItem == null || !splitAreaEndPoint.Equals(end2, geometryEpsilon)))
                    {
						var tempItem = part.GetModelItemById(ProType.PRO_EDGE_END, modelItemId);
						if (IsSelectable(tempItem, spliAreaPartPath))
						{
							splitAreaStartPointItem = tempItem;
							splitAreaStartPoint = end2;
						}
                    }
                }

                // The end is checked after the start on the same edge. If one vertex lies near
                // both split line ends, it becomes the start, and the distinctness test then keeps
                // it from also becoming the end.
                if (splitAreaEndPointItem == null)
                {
                    if (end1 != null && splitLineEndPoint.Equals(end1, epsilonToFind) &&
                        (splitAreaStartPointItem == null || !splitAreaStartPoint.Equals(end1, geometryEpsilon)))
                    {
						var tempItem = part.GetModelItemById(ProType.PRO_EDGE_START, modelItemId);
						if (IsSelectable(tempItem, spliAreaPartPath))

						{
							splitAreaEndPointItem = tempItem;
							splitAreaEndPoint = end1;
						}
                    }

                    if (splitAreaEndPointItem == null && end2 != null && splitLineEndPoint.Equals(end2, epsilonToFind) &&
                        (splitAreaStartPointItem == null || !splitAreaStartPoint.Equals(end2, geometryEpsilon)))
                    {
						var tempItem = part.GetModelItemById(ProType.PRO_EDGE_END, modelItemId);
						if (IsSelectable(tempItem, spliAreaPartPath))

						{
                            splitAreaEndPointItem = tempItem;
	                        splitAreaEndPoint = end2;
						}
                    }
                }

                // Stops scanning once both items are known; the remaining edges are never looked
                // at.
                if (splitAreaStartPointItem != null && splitAreaEndPointItem != null)
                {
                    break;
                }
            }

            return splitAreaStartPointItem != null && splitAreaEndPointItem != null;
        }

        /// <summary>
        /// Looks at line or arc edges that lie entirely on Z=0 and also appear in
        /// frontSurfacesEdges, matching their ends to the split line ends within epsilonToFind.
        /// When one end of an edge is taken, its other end is claimed as the opposite point if that
        /// point is still unset and inside offsetShape. So a single edge can supply both points,
        /// even if its far end is nowhere near the split line's other end.
        /// </summary>
        private bool FindSplitLineEndPointsOnHorizontalEdges(ProPart part, SplitLine splitLine, ProFeature feature,
                                                             ref ProModelitem splitAreaStartPointItem,
                                                             ref Point3D splitAreaStartPoint,
                                                             ref ProModelitem splitAreaEndPointItem,
                                                             ref Point3D splitAreaEndPoint, double epsilonToFind,
                                                             GeometryTransformService transformService,
                                                             PolylineShape offsetShape,
                                                             List<ICurve> frontSurfacesEdges, 
                                                             ProAsmcomppath spliAreaPartPath)
        {
            if (splitLine == null || feature == null)
            {
                return false;
            }

            if (splitAreaStartPointItem != null && splitAreaEndPointItem != null)
            {
                return true;
            }

            var splitLineStartPoint =
                new Point3D(transformService.AdToCreo(splitLine.StartPoint.X), 
                    transformService.AdToCreo(splitLine.StartPoint.Y),
                    0);
            var splitLineEndPoint = new Point3D(transformService.AdToCreo(splitLine.EndPoint.X), 
                transformService.AdToCreo(splitLine.EndPoint.Y), 0);

            var geometryEpsilon = transformService.GeometryEpsilon;

            var edges = feature.GetGeometryItems(ProType.PRO_EDGE).Where(g => g.IsValid && g.IsActive);

            foreach (var edgeItem in edges)
            {
                var curve = edgeItem.ToEdge();
                
				// Для START point: используем EvaluateXYZ с parameter 1
				// Для END point: используем EvaluateXYZ с parameter 0

				if (curve?.Data == null)
					continue;

				if ((!curve.CurveType.Equals(ProEnttype.LINE) && !curve.CurveType.Equals(ProEnttype.ARC)) || 
					(curve.Data.LineData == null && curve.Data.ArcData == null))
					continue;

                // Lines use their stored ends and arcs are evaluated at parameters 1 and 0,
                // matching IsFrontSurfaceEdge so the membership test compares like with like.
                Point3D startPoint = curve.CurveType.Equals(ProEnttype.LINE) ? curve.Data.LineData.End1 : curve.EvaluateXYZ(1);
                Point3D endPoint = curve.CurveType.Equals(ProEnttype.LINE) ? curve.Data.LineData.End2 : curve.EvaluateXYZ(0);

                // Edges whose two ends coincide, such as a closed arc, are skipped because they
                // cannot give two distinct points.
                if (startPoint.Equals(endPoint, geometryEpsilon) == true)
                    continue;

                // Both ends must lie on Z=0, and the edge must match a front-surface edge of the
                // split area.
                if (!(Math.Abs(startPoint.Z - endPoint.Z) < geometryEpsilon && 
						Math.Abs(startPoint.Z - 0) < geometryEpsilon && 
						IsFrontSurfaceEdge(frontSurfacesEdges, curve.CurveType, startPoint, endPoint, geometryEpsilon)))
				{
					continue;
				}

				var modelItemId = edgeItem.ModelItemId;

                if (splitAreaStartPointItem == null)
                {
                    if (splitLineStartPoint.Equals(startPoint, epsilonToFind) &&
                        (splitAreaEndPointItem == null || !splitAreaEndPoint.Equals(startPoint, geometryEpsilon)))
                    {
						var tempItem2 = part.GetModelItemById(ProType.PRO_EDGE_START, modelItemId);
						if (IsSelectable(tempItem2, spliAreaPartPath))
						{
							splitAreaStartPointItem = tempItem2;
							splitAreaStartPoint = startPoint;

							// The opposite vertex of the same edge fills the end point right away.
							// Only this opposite vertex is checked against offsetShape; the
							// matched vertex is not.
							if (splitAreaEndPointItem == null && 
								(offsetShape == null || IsPointInShape(offsetShape, endPoint, transformService)))
							{
								var tempItem = part.GetModelItemById(ProType.PRO_EDGE_END, modelItemId);
								if (IsSelectable(tempItem, spliAreaPartPath))
								{
									splitAreaEndPointItem = tempItem;
									splitAreaEndPoint = endPoint;
								}
							}
						}
                    }

                    // This is the reversed orientation: the edge's end vertex matches the split
                    // line start, so its start vertex becomes the end candidate.
                    if (splitAreaStartPointItem == null && splitLineStartPoint.Equals(endPoint, epsilonToFind) &&
                         (splitAreaEndPointItem == null|| !splitAreaEndPoint.Equals(endPoint, geometryEpsilon)))
                    {
						var tempItem2 = part.GetModelItemById(ProType.PRO_EDGE_END, modelItemId);
						if (IsSelectable(tempItem2, spliAreaPartPath))
						{
							splitAreaStartPointItem = tempItem2;
							splitAreaStartPoint = endPoint;

							if (splitAreaEndPointItem == null && 
								(offsetShape == null || IsPointInShape(offsetShape, startPoint, transformService)))
							{
								var tempItem = part.GetModelItemById(ProType.PRO_EDGE_START, modelItemId);
								if (IsSelectable(tempItem, spliAreaPartPath))
								{
									splitAreaEndPointItem = tempItem;
									splitAreaEndPoint = startPoint;
								}
							}
						}
					}

				}

                // The same two-orientation matching runs for the split line end, with the start
                // filled from the edge's other vertex if it is still missing.
                if (splitAreaEndPointItem == null)
                {
                    if (splitLineEndPoint.Equals(startPoint, epsilonToFind) &&
                        (splitAreaStartPointItem == null || !splitAreaStartPoint.Equals(startPoint, geometryEpsilon)))
                    {
						var tempItem = part.GetModelItemById(ProType.PRO_EDGE_START, modelItemId);
						if (IsSelectable(tempItem, spliAreaPartPath))
						{
						splitAreaEndPointItem = tempItem;
						splitAreaEndPoint = startPoint;

						if (splitAreaStartPointItem == null && 
							(offsetShape == null ||
							 IsPointInShape(offsetShape, endPoint, transformService)))
							{
								var tempItem2 = part.GetModelItemById(ProType.PRO_EDGE_END, modelItemId);
								if (IsSelectable(tempItem2, spliAreaPartPath))
								{
									splitAreaStartPointItem = tempItem2;
									splitAreaStartPoint = endPoint;
								}
							}
						}
							
                    }

                    if (splitAreaEndPointItem == null && splitLineEndPoint.Equals(endPoint, epsilonToFind) &&
                        (splitAreaStartPointItem == null || !splitAreaStartPoint.Equals(endPoint, geometryEpsilon)))
                    {
						var tempItem2 = part.GetModelItemById(ProType.PRO_EDGE_END, modelItemId);
						if (IsSelectable(tempItem2, spliAreaPartPath))
						{
						splitAreaEndPointItem = tempItem2;
						splitAreaEndPoint = endPoint;

						if (splitAreaStartPointItem == null && 
							(offsetShape == null || IsPointInShape(offsetShape, startPoint, transformService)))
							{
								var tempItem = part.GetModelItemById(ProType.PRO_EDGE_START, modelItemId);
								if (IsSelectable(tempItem, spliAreaPartPath))

								{
									splitAreaStartPointItem = tempItem;
									splitAreaStartPoint = startPoint;
								}
							}
						}

					}

				}

				if (splitAreaStartPointItem != null && splitAreaEndPointItem != null)
                {
                    break;
                }
            }

            return splitAreaStartPointItem != null && splitAreaEndPointItem != null;
        }

        /// <summary>
        /// Builds a selection of the item in the given assembly path and treats a non-zero native
        /// handle as selectable. The selection is disposed before returning, so it serves only as a
        /// test.
        /// </summary>
        internal static bool IsSelectable(ProModelitem modelItem, ProAsmcomppath partPath)
        {
            using (var selection = new ProSelection(modelItem, partPath))
            {
                return (long)selection.Handle != 0;
            }
        }

        /// <summary>
        /// Fallback that takes vertices of eligible front-surface edges at Z=0 without comparing
        /// them to the split line. The only limits are that a vertex must differ from the point
        /// already chosen and lie inside offsetShape when one is given.
        /// </summary>
        private bool FindSplitLinePointsOnHorizontalEdges(ProPart part, ProFeature feature,
                                                          ref ProModelitem splitAreaStartPointItem,
                                                          ref Point3D splitAreaStartPoint,
                                                          ref ProModelitem splitAreaEndPointItem,
                                                          ref Point3D splitAreaEndPoint,
                                                          GeometryTransformService transformService,
                                                          PolylineShape offsetShape,
                                                          List<ICurve> frontSurfacesEdges, 
                                                          ProAsmcomppath spliAreaPartPath)
        {
            if (feature == null)
            {
                return false;
            }

            if (splitAreaStartPointItem != null && splitAreaEndPointItem != null)
            {
                return true;
            }
            var geometryEpsilon = transformService.GeometryEpsilon;

            var edges = feature.GetGeometryItems(ProType.PRO_EDGE).Where(g => g.IsValid && g.IsActive);

            foreach (var edgeItem in edges)
            {
                var curve = edgeItem.ToEdge();

				if (curve?.Data == null)
					continue;

				if ((!curve.CurveType.Equals(ProEnttype.LINE) && !curve.CurveType.Equals(ProEnttype.ARC)) || 
					(curve.Data.LineData == null && curve.Data.ArcData == null))
					continue;

                Point3D startPoint = curve.CurveType.Equals(ProEnttype.LINE) ? curve.Data.LineData.End1 : curve.EvaluateXYZ(1);
                Point3D endPoint = curve.CurveType.Equals(ProEnttype.LINE) ? curve.Data.LineData.End2 : curve.EvaluateXYZ(0);

                if (startPoint.Equals(endPoint, geometryEpsilon) == true)
                    continue;

                if (!(Math.Abs(startPoint.Z - endPoint.Z) < geometryEpsilon &&
					  Math.Abs(startPoint.Z - 0) < geometryEpsilon && 
					  IsFrontSurfaceEdge(frontSurfacesEdges, curve.CurveType, startPoint, endPoint, geometryEpsilon)))
				{
		            continue;
				}

				var modelItemId = edgeItem.ModelItemId;

				if (splitAreaStartPointItem == null)
				{
					// The edge start is preferred. The else-if branch runs only when this
					// condition fails, so if the start passes here but IsSelectable rejects it,
					// the edge end is not tried for this edge.
					if ((splitAreaEndPoint == null || !splitAreaEndPoint.Equals(startPoint, geometryEpsilon)) &&
						(offsetShape == null || IsPointInShape(offsetShape, startPoint, transformService)))
					{
						var tempItem = part.GetModelItemById(ProType.PRO_EDGE_START, modelItemId);

						if (IsSelectable(tempItem, spliAreaPartPath))
						{
							splitAreaStartPointItem = tempItem;
							splitAreaStartPoint = startPoint;
						}
					}
					else if ((splitAreaEndPoint == null || !splitAreaEndPoint.Equals(endPoint, geometryEpsilon)) &&
						(offsetShape == null || IsPointInShape(offsetShape, endPoint, transformService)))
					{
						var tempItem2 = part.GetModelItemById(ProType.PRO_EDGE_END, modelItemId);
						if (IsSelectable(tempItem2, spliAreaPartPath))
						{
							splitAreaStartPointItem = tempItem2;
							splitAreaStartPoint = endPoint;
						}
					}

				}

					// For an edge from (0,0,0) to (10,0,0) with nothing set yet, the start takes
					// (0,0,0). This block then sees that the start vertex equals it and takes
					// (10,0,0) as the end, so one edge gives both points.
					if (splitAreaEndPointItem == null)
					{
						if ((splitAreaStartPoint == null || !splitAreaStartPoint.Equals(startPoint, geometryEpsilon)) &&
							(offsetShape == null || IsPointInShape(offsetShape, startPoint, transformService)))
						{
							var tempItem = part.GetModelItemById(ProType.PRO_EDGE_START, modelItemId);
							
							if (IsSelectable(tempItem, spliAreaPartPath))
							{
								splitAreaEndPointItem = tempItem;
								splitAreaEndPoint = startPoint;
							}
						}
						else if ((splitAreaStartPoint == null || !splitAreaStartPoint.Equals(endPoint, geometryEpsilon)) &&
							(offsetShape == null || IsPointInShape(offsetShape, endPoint, transformService)))
						{
							var tempItem = part.GetModelItemById(ProType.PRO_EDGE_END, modelItemId);
							if (IsSelectable(tempItem, spliAreaPartPath))
							{
								splitAreaEndPointItem = tempItem;
								splitAreaEndPoint = endPoint;
							}
						}
					}
				if (splitAreaStartPointItem != null && splitAreaEndPointItem != null)
                {
                    break;
                }
            }

            return splitAreaStartPointItem != null && splitAreaEndPointItem != null;
        }

        /// <summary>
        /// In a multiregion board, a component goes to the rigid assembly named by its region. A
        /// missing or empty region name, or an unknown region, logs a warning and falls back to the
        /// board assembly. A single-region board always uses the board assembly.
        /// </summary>
        private ProAssembly GetAssemblyForComponent(BoardComponent boardComponent)
        {
            if (assemblyExplorer.IsMultiregion)
            {
                if (!String.IsNullOrEmpty(boardComponent.BoardRegionName) &&
                    assemblyExplorer.RegionRigidAssemblies.TryGetValue(boardComponent.BoardRegionName, out var assembly))
                {
                    return assembly;
                }

                errorHandlingService.LogWarning($"Cannot find region assembly '{boardComponent.BoardRegionName}' for component '{boardComponent.Designator}'");
            }

            return boardContext.Assembly;
        }

        /// <summary>
        /// Moves a component to another board region by removing it and adding a clone that carries
        /// the new region name. If the designator is not found, the method returns with no
        /// regeneration required and unsetProperties unchanged.
        /// </summary>
        private void ApplyComponentBoardRegionChanged(DesignChangeItem change,
                                                      out bool isRegenerateRequired,
                                                      ref List<string> unsetProperties)
        {
            using (var log = new ScopesLogger(MechatronicAddin.ErrorHandlingService))
            {
                var typesDictionary = new ComponentTypesDictionary(boardContext, 
	                assemblyExplorer, 
                    compositionService, 
                    serverSettingsCache, 
                    storage);

                var component = typesDictionary.GetBoardComponentByDesignator(change.ObjectDesignator);

                if (component == null)
                {
                    isRegenerateRequired = false;
                    return;
                }

                ProModel componentModel = null;
	            // The component's own ProModel is read before RemoveBoardComponent runs, so it can
	            // be handed to AddComponent afterwards. A missing model is only logged, and null
	            // is passed on.
	            if (component.IsMcadUsesOwn3dBody)
	            {
	                componentModel = (component.Component as SimpleCreoComponentProxy)?.Instance?.ComponentModel;
	                if (componentModel == null)
	                    errorHandlingService.Logger.Debug("Mechanical component " + component.Designator + " has no ProModel");
	            }

                RemoveBoardComponent(change.ObjectDesignator);

                var componentCopy = (BoardComponent)component.Clone();
                // Only the region name is taken from the change's new object; every other property
                // comes from the clone of the existing component.
                componentCopy.BoardRegionName = ((BoardComponent)change.NewObject).BoardRegionName;

                AddComponent(componentCopy, serverSettingsCache, out isRegenerateRequired, ref unsetProperties, componentModel);
            }
        }

        /// <summary>
        /// Removes placement constraints for each region's assembly component. Regions whose part
        /// is not found are logged as a warning and skipped.
        /// </summary>
        private void RemovePlacementConstraints(IEnumerable<BoardRegion> regions)
        {
            foreach (var regionItem in regions)
            {
                var regPart = assemblyExplorer.FindRegionPart(boardContext, regionItem,
		                                                      out ProAssemblyComponent regionComponent,
		                                                      out ProAssemblyComponent adjesentComponent,
		                                                      out ProAssembly parentAssembly);

                if (regPart == null)
                {
                    var partName = Naming.GetPartName(boardContext.Assembly.ModelName, regionItem);
                    errorHandlingService.Logger.Warn($"Cannot find part '{partName}', cannot remove placement for '{regionItem.Name}'");
                    continue;
                }

                // A flex region's constraints sit on its adjacent component; a rigid region's sit
                // on its own component.
                RemoveConstraints(regionItem.IsFlex ? adjesentComponent : regionComponent);
            }
        }

        /// <summary>
        /// Deletes every split-area feature in each region part, together with the curve feature
        /// each one references as its sketch. All of these are removed in one call per part.
        /// </summary>
        private void RemoveSplitAreas(IEnumerable<BoardRegion> regions)
        {
            foreach (var regionItem in regions)
            {
                var part = assemblyExplorer.FindRegionPart(boardContext, regionItem,
		                                                   out ProAssemblyComponent regionComponent,
		                                                   out ProAssemblyComponent adjesentComponent,
		                                                   out ProAssembly parentAssembly);

                if (part == null)
                {
                    var partName = Naming.GetPartName(boardContext.Assembly.ModelName, regionItem);
                    errorHandlingService.Logger.Warn($"Cannot find part '{partName}', cannot delete split areas for '{regionItem.Name}'");
                    continue;
                }

                var assemblyInspector = new AssemblyInspector(part);
                var featuresToRemove = new List<ProFeature>();
                var features = assemblyInspector.GetFeatures().Where(f => f.FeatureType == (int)ProFeatureType.PRO_FEAT_SPLIT_AREA).ToList();
                featuresToRemove.AddRange(features);

                foreach (var feature in features)
                {
                    // A result of -1 means the split area has no sketch reference to look up.
                    int sketchReferenceId = SplitAreaFactory.ExtractSketchReferenceId(feature);
                    if (sketchReferenceId != -1)
                    {
                        var sketch = assemblyInspector.GetFeatures().FirstOrDefault(f => 
                            f.FeatureType == (int)ProFeatureType.PRO_FEAT_CURVE && f.ModelItemId == sketchReferenceId);

                        if (sketch != null)
                        {
                            featuresToRemove.Add(sketch);
                        }
                    }
                }

                // Split areas and their referenced sketches are removed together in a single call
                // rather than one by one.
                ProFeature.RemoveAll(featuresToRemove);
            }
        }

        /// <summary>
        /// Creates split areas for each listed region in its part, first locking the relevant
        /// assembly component where required. A missing part is logged as an error and that region
        /// is skipped.
        /// </summary>
        private void CreateRegionSplitAreas(IEnumerable<RegionInfo> regionInfoList)
        {
            using (var log = new ScopesLogger(MechatronicAddin.ErrorHandlingService))
            {
                foreach (var info in regionInfoList)
                {
                    var regionItem = info.BoardRegion;

                    var part = assemblyExplorer.FindRegionPart(boardContext, regionItem,
		                                                       out ProAssemblyComponent regionComponent,
		                                                       out ProAssemblyComponent adjesentComponent,
		                                                       out ProAssembly parentAssembly);

                    if (part == null)
                    {
                        var partName = Naming.GetPartName(boardContext.Assembly.ModelName, regionItem);
                        errorHandlingService.LogError($"Cannot find part '{partName}', cannot create split areas for '{regionItem.Name}'");
                        continue;
                    }

                    // Rigid regions, and flex regions locked in 3D, are locked before the split
                    // areas are created, using the adjacent component for flex. The regeneration
                    // flag from this call is not used.
                    if (!regionItem.IsFlex || regionItem.IsLocked3d)
                    {
                        ApplyAssemblyComponentLockedState(regionItem.IsFlex ? adjesentComponent : regionComponent, true, out bool genRequired);
                    }

                    // The overload receives the region part along with the parent region name from
                    // the region info.
                    CreateRegionSplitAreas(part, regionItem, info.GetParentRegionName());
                }
            }
        }
    }
}
