/*
 * A polygon outline plus a list of cutout polygons, built from PCB board outlines, region
 * primitives or geometric polygons. Outer shapes and holes are both parsed into closed polygons
 * through PolyShape.Parse, and contours that do not close are skipped. For geometric polygons,
 * each hole goes to the first outer contour that contains the hole's first point.
 */
using PCB;
using Melnotro.Ipc2581.Utilities;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.Shapes
{
	public class Region : Polygon
	{
		private readonly List<Polygon> cutouts = new List<Polygon>();

		#region ctors
		public Region()
		{
		}
		/// <summary>
		/// Shares the polygon's segment objects rather than copying them.
		/// </summary>
		public Region(Polygon polygon)
		{
			ContourSegments.AddRange(polygon.ContourSegments);
		}
		#endregion

		public List<Polygon> Cutouts
		{
			get { return cutouts; }
		}

		#region Parsers
		/// <summary>
		/// The outline's vertex list, which may include arcs, forms the outer shape. Cutouts come
		/// only from the first region found in the outline's group, and that region's own outer
		/// contour is discarded.
		/// </summary>
		public static Region Parse(PCB.IPCB_BoardOutline ipcbBoardOutline)
		{
			var result = new Region();

			List<PCB.PolySegment> polySegmentsList = new List<PCB.PolySegment>();
			int pointCount = ipcbBoardOutline.GetState_PointCount();
			for (int i = 0; i < pointCount; i++)
			{
				polySegmentsList.Add(ipcbBoardOutline.GetState_Segments(i));
			}

			result.CollectSegments(polySegmentsList);
			List<Region> parsedOutlines = Polygon.Parse(ipcbBoardOutline);
			if (parsedOutlines.Any())
			{
				result.Cutouts.AddRange(parsedOutlines[0].Cutouts);
			}

			return result;
		}

		/// <summary>
		/// Returns null when there is no geometric polygon or its first contour does not close.
		/// Holes that do not close are dropped; the rest become cutouts.
		/// </summary>
		public static Region Parse(PCB.IPCB_Region ipcbRegion)
		{
			PCB.IPCB_GeometricPolygon geometricPolygon = ipcbRegion.GetGeometricPolygon();
			if (geometricPolygon == null)
			{
				return null;
			}

			PCB.IPCB_Contour contour = geometricPolygon.GetState_Contour(0);
			Polygon tmpRegion = PolyShape.Parse(contour);
			if (tmpRegion == null)
			{
				return null;
			}

			Region result = new Region(tmpRegion);

			int holesCount = ipcbRegion.GetHoleCount();
			for (int i = 0; i < holesCount; i++)
			{
				PCB.IPCB_Contour hole = ipcbRegion.GetHole(i);
				Polygon parsedHole = PolyShape.Parse(hole);
				if (parsedHole != null)
				{
					result.cutouts.Add(parsedHole);
				}
			}

			return result;
		}

		[MethodImpl(MethodImplOptions.NoOptimization)]
		public static List<Region> Parse(PCB.IPCB_GeometricPolygon geometricPolygon)
		{
			var contours = new List<PCB.IPCB_Contour>();
			var holes = new List<PCB.IPCB_Contour>();

			// GetState_IsHole splits the contours into outer boundaries and holes, and each list
			// keeps the original order.
			for (int i = 0; i < geometricPolygon.GetState_Count(); i++)
			{
				var pcbContour = geometricPolygon.GetState_Contour(i);
				if (geometricPolygon.GetState_IsHole(i))
				{
					holes.Add(pcbContour);
				}
				else
				{
					contours.Add(pcbContour);
				}
			}

			// Outlines that fail to close are dropped together with their contours.
			var parsedContours = contours
			.Select(c => new { Contour = c, Shape = PolyShape.Parse(c) })
			.Where(p => p.Shape != null)
			.ToList();
			contours = parsedContours.Select(p => p.Contour).ToList();
			var result = new List<Region>(parsedContours.Select(p => new Region(p.Shape)));

			PCB.IPCB_ContourUtilities ipcbContourUtilities = PCB.GlobalVars.PCBServer.PCBContourUtilities();

			var index = 0;
			// Pairs each region with its contour by index.
			foreach (var contour in result)
			{
				var contourObject = contours[index++];
				var holesToRemove = new HashSet<PCB.IPCB_Contour>();
				// Holes with no points are skipped. A hole whose first point lies inside this
				// contour is consumed even when it fails to parse, so each hole ends up in at most
				// one region, and holes inside no contour are dropped.
				foreach (var hole in holes)
				{
					if (hole.GetState_Count() == 0)
					{
						continue;
					}

					int x = hole.GetState_PointX(0);
					int y = hole.GetState_PointY(0);
					var inContour = ipcbContourUtilities.PointInContour(contourObject, x, y);
					if (inContour)
					{
						var parsedHole = PolyShape.Parse(hole);
						if (parsedHole != null)
						{
							contour.Cutouts.Add(parsedHole);
						}

						holesToRemove.Add(hole);
					}
				}

				// Removing the holes after the inner loop keeps the list unchanged while it is
				// being enumerated.
				holes.RemoveAll(x => holesToRemove.Contains(x));
			}

			return result;
		}
		#endregion

		#region Misc functions
		public override bool Equals(object obj)
		{
			Region other = obj as Region;
			if (other == null)
			{
				return false;
			}

			// The cutouts must be equivalent before the outline comparison in the base classes
			// runs.
			CollectionsComparer<Polygon> comparer = new CollectionsComparer<Polygon>();
			if (!comparer.AreEquivalent(cutouts, other.cutouts))
			{
				return false;
			}
			return base.Equals(other);
		}

		public override int GetHashCode()
		{
			// Each hash is halved before the two are added, so 10 and 6 give 5 + 3 = 8.
			return (base.GetHashCode() >> 1) + (cutouts.GetSequenceHashCode() >> 1);
		}
		#endregion
	}
}
