/*
 * Turns a geometric shape into PCB region segments and a PCB contour. MakeContourForShape creates
 * an empty region through the PCB server's object factory and flattens the shape with
 * GetPolySegmentsFromShape. It then writes the segments into the region with SetRegionSegments and
 * runs the server's contour maker over that region. A non-complex shape is treated as a complex
 * shape with one member, so both kinds go through the same per-member conversion.
 */
using System;
using System.Collections.Generic;
using Melnotro.Designer.Mechatronic.Contracts;
using PCB;

namespace Melnotro.Designer.Mechatronic.AD
{
	/// <summary>
	/// Provides methods for convenient access to internal Melnotro functionality.
	/// </summary>
	internal static class AdBoardGeometryUtility
	{
		#region Public interface

		#region Contours

		/// <summary>
		/// Set region shape segments.
		/// </summary>
		public static void SetRegionSegments(IPCB_RegionShape regionShape, PolySegment[] segments)
		{
			#region Convert to poly segments
			// The segment count has to be set before any segment is written, because segments are
			// then stored by index from 0 to Length - 1.
			regionShape.SetState_ShapeSegmentCount(segments.Length);
			int i = 0;
			foreach (PolySegment seg in segments)
			{
				IPolySegment ipolySegment = (IPolySegment)seg;
				regionShape.SetState_ShapeSegment(i, ipolySegment);
				i++;
			}
			#endregion Convert to poly segments

			// Runs only after every segment has been stored, so the region's contour is rebuilt
			// from the complete segment list.
			regionShape.UpdateContourFromShape(false);
		}


		/// <summary>
		/// Make server contour from segments.
		/// </summary>
		public static IPCB_Contour MakeContourForShape(GeometricShape shape)
		{
			#region Make Region from segments

			IPCB_Region region = (IPCB_Region)IPCB_ServerInterfaceHelper.PCBObjectFactory(
						GlobalVars.PCBServer,
						TObjectId.eRegionObject,
						TDimensionKind.eDimensionKind2D,
						TObjectCreationMode.eObjectCreate_Default);

			PolySegment[] segments = GetPolySegmentsFromShape(shape);
			SetRegionSegments(region as IPCB_RegionShape, segments);

			#endregion Make Region from segments

			// Get Contour from Region
			IPCB_ContourMaker ctrMake = IPCB_ServerInterfaceHelper.PCBContourMaker(GlobalVars.PCBServer);
			IPCB_GeometricPolygon pltCoords = IPCB_ContourMakerHelper.MakeContour(ctrMake, region, 0, 0);
			// Only contour 0 of the generated polygon is returned, and any further contours the
			// maker produces are dropped.
			return IPCB_GeometricPolygonHelper.GetState_Contour(pltCoords, 0);
		}

		private static PolySegment[] GetPolySegmentsFromShape(GeometricShape shape)
		{
			ComplexShape complexShape;
			if (shape.ShapeType != GeometricShapeType.Complex)
			{
				complexShape = new ComplexShape {Shapes = new[] {shape}};
			}
			else
			{
				complexShape = (ComplexShape)shape;
			}
			
			List<PolySegment> result = new List<PolySegment>();

			int shapesCount = complexShape.Shapes.Length;
			for (int i = 0; i < shapesCount; ++i)
			{
				GeometricShape currentShape = complexShape.Shapes[i];

				// Members that are not a polyline, arc or circle add no segments, and that
				// includes nested complex shapes.
				switch (currentShape.ShapeType)
				{
					case GeometricShapeType.Polyline:
						PolylineShape segment = (PolylineShape)currentShape;
						int pointsCount = segment.Points.Length;
						// Every point becomes its own line segment that carries only the vertex,
						// so a polyline of 4 points adds 4 segments.
						for (int j = 0; j < pointsCount; j++)
						{
							BoardPoint point = segment.Points[j];
							
							result.Add(new PolySegment { Kind = TPolySegmentType.ePolySegmentLine, Vx = point.X, Vy = point.Y });
						}
						break;

					case GeometricShapeType.Arc:
						ArcShape arc = (ArcShape)currentShape;
						double startAngle = arc.StartAngle;
						double endAngle = arc.EndAngle;
						double ignoredParam1, ignoredParam2, startAngleCorrected, endAngleCorrected, includedAngle;
						MathUtilities.ArcFrom_CenterRadiusTwoAngles_To_StartEndIncludedAngle(arc.Center.X, arc.Center.Y,
																							 arc.Radius,
																							 startAngle, endAngle,
																							 false,
																							 out ignoredParam1,
																							 out ignoredParam2,
																							 out startAngleCorrected, out endAngleCorrected,
																							 out includedAngle);

						// The first two outputs of the arc conversion give the segment's vertex,
						// truncated to whole coordinates.
						BoardPoint point1 = new BoardPoint((int)ignoredParam1, (int)ignoredParam2);
						// Clockwise arcs store their angles swapped, so an arc from 0 to 90
						// degrees marked clockwise is written with Angle1 90 and Angle2 0. The
						// vertex above is computed from the unswapped angles.
						if (arc.Clockwise)
						{
							startAngle = arc.EndAngle;
							endAngle = arc.StartAngle;
						}

						result.Add(new PolySegment{ Kind = TPolySegmentType.ePolySegmentArc, Cx = arc.Center.X, Cy = arc.Center.Y, Vx = point1.X, Vy = point1.Y, Angle1 = startAngle, Angle2 = endAngle, Radius = arc.Radius });
						break;

					case GeometricShapeType.Circle:
						CircleShape circle = (CircleShape)currentShape;
						// A circle is written as one full arc from 0 to 360 degrees around its
						// centre, with half its diameter as radius and no vertex set.
						result.Add(new PolySegment { Kind = TPolySegmentType.ePolySegmentArc, Cx = circle.Center.X, Cy = circle.Center.Y, Angle1 = 0, Angle2 = 360, Radius = circle.Diameter / 2 });
						break;
				}
			}
			return result.ToArray();
		}

		#endregion Contours

		#endregion Public interface
	}
}
