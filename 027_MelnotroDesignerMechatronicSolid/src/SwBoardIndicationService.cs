/*
 * Builds temporary SolidWorks solids that highlight how a board object changed between the current
 * design and a new one, and wraps them in blinking or moving indication items. The public entry
 * points send each change to one dispatcher, which picks a body builder by object type and a world
 * transform from the object's placement. Cutouts, holes and the board outline are drawn as 2D
 * shapes that are joined into one closed loop of modeler curves, trimmed onto a plane and extruded
 * along +Z. Components reuse their model bodies, or a box around them, with document notifications
 * held off while parts are opened.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core;
using Melnotro.Designer.Mechatronic.SolidWorks.Plugin.Design;
using Microsoft.CSharp.RuntimeBinder;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
	/// <summary>
	/// The SolidWorks specific implementation of IBoardIndicationService to indicate changes.
	/// </summary>
	[Export(typeof(IBoardIndicationService))]
	internal class SwBoardIndicationService : IBoardIndicationService, IApplicationSpecific
	{
		#region Imports

		[Import]
		private ISwHostingService _hostingService = default(ISwHostingService);

		[Import]
		private IRepositoryService _repositoryService = default(IRepositoryService);

		[Import]
		private IServerConnectionService _serverConnectionService = default(IServerConnectionService);

		[Import]
		private IBoardGeometryService _boardGeometryService = default(IBoardGeometryService);

		[Import]
		private ISwDocumentService _documentService = default(ISwDocumentService);

		[Import]
		private ISwBoardDesignService _designService = default(ISwBoardDesignService);

		#endregion

		/// <summary>
		/// Counter used only to give each temporary preview part file a new name; it is incremented
		/// before use, so the first name ends in 2. Because the counter restarts with each service
		/// instance, a name can match a file left in the temp folder earlier, which is then opened
		/// instead of imported.
		/// </summary>
		private int indicationId = 1;

		private SwBoardContext CreateIndicationBoardContext(object configuration, SwBoardDesignData boardData)
		{
			SwBoardContext context = new SwBoardContext();
			context.Assembly = _hostingService.GetCurrentAssembly();
			context.Configuration = (SwDesigndataConfiguration) configuration;
			context.BoardData = boardData;
			if (context.Assembly == null)
			{
				return null;
			}

			SwComponents.TryFindBoardOutlinePart(context, true);

			context.MultiRegionContext.Initialize();

			// close all not visible parts from configuration
			SwComponents.CloseOpenParts(context);

			// Download all models, which are not yet here
			var client = _serverConnectionService.CheckConnectionStatus(true);
			_repositoryService.DownloadMissing3dBodyModels(
				client,
				context.BoardData.GetAll3dBodyModels().ToList(),
				context.DownloadedModelsFolderPath,
				context.DownloadedModelsFolderPath);

			SwHostingService.SwHostApp.ActivateDoc(((ModelDoc2) context.Assembly).GetPathName(), false);
			return context;
		}

		/// <summary>
		/// Extrudes the old board outline, taken from the current design, as a single blinking item
		/// at the board origin with rotation 0 and scale 1. The sheet sits at z = new thickness +
		/// 50 and is one new thickness deep; with a thickness of 1600 it spans z 1650 to 3250.
		/// </summary>
		private IChangeIndicationItem CreateIndicationItemForBoardOutline(IndicationContext dataContext)
		{
			SwBoardDesignData currentBoardData = dataContext.CurrentDesignData as SwBoardDesignData;
			SwBoardContext swContext = currentBoardData?.SwContext;
			ComplexShape oldBoardOutline = (dataContext.CurrentDesignData as SwBoardDesignData)?.BoardOutline;
			BoardDesignData newBoardData = dataContext.NewDesignData as BoardDesignData;

			BoardObjectPlacementData plcBoardOutline = new BoardObjectPlacementData {Location = new BoardPoint(0, 0, 0), Rotation = 0};

			double outlineScaleFactor = 1;

			MathTransform mtOtherUnchanged = SwTransform.GetTransformMatrix(
				SwTransform.GetWorldTransformFromBoardLocation(new BoardZRange(currentBoardData.BoardThickness, 0), plcBoardOutline, false), outlineScaleFactor);

			
			return new SwBlinkedIndicationItem(
				CreateIndicatorExtrusionBody(oldBoardOutline, newBoardData.BoardThickness + 50, newBoardData.BoardThickness),
				swContext?.BoardOutlinePart,
				mtOtherUnchanged, new IndicationMaterial
				{
					Color = 0x00ff00ff,
					Scale = 1,
					Transparency = 0.5
				});
		}

		/// <summary>
		/// Shared dispatcher for both public CreateIndicationItemForObject overloads. It returns
		/// null when the current design is not SolidWorks data, has no SolidWorks context, the
		/// object type has no body builder, or the change type is not handled below.
		/// </summary>
		private IChangeIndicationItem SwCreateIndicationItemForObject(IndicationContext dataContext, BoardObject boardObject, DataChangeType changeType)
		{
			// A 3D shape change is treated as a board outline change, whatever object was passed
			// in, and skips the object body checks below.
			if (changeType == DataChangeType.ShapeChanged3D)
			{
				return CreateIndicationItemForBoardOutline(dataContext);
			}

			SwBoardDesignData currentBoardData = dataContext.CurrentDesignData as SwBoardDesignData;
			if (currentBoardData == null)
			{
				return null;
			}

			SwBoardContext swContext = currentBoardData.SwContext;
			if (swContext == null)
			{
				return null;
			}

			Body2 changedObjectIndicatorBody = CreateIndicationBody(dataContext, boardObject, changeType);
			if (changedObjectIndicatorBody == null)
			{
				return null;
			}

			// Deleted objects get a 1.1 scale in both the transform and the material, so their
			// marker is drawn a little larger than the object; all other change types use 1.
			double outlineScaleFactor = changeType == DataChangeType.Deleted ? 1.1 : 1;

			switch (changeType)
			{
				// A move produces a transform item with two matrices: the object's placement in
				// the current design and its placement in the new design, found by designator.
				// Holes also pass their UniqueID so that holes sharing a designator resolve to the
				// right one.
				case DataChangeType.Moved:
					BoardObjectPlacementData plcComponent = MakePlacementData(boardObject);
					BoardObjectPlacementData plcOtherObj =
						MakePlacementData((dataContext.NewDesignData as BoardDesignData).GetBoardObjectByDesignator(boardObject.Designator,
							boardObject is BoardHole ? ((BoardHole) boardObject).UniqueID : null));
					MathTransform mtOtherUnchanged1 = SwTransform.GetTransformMatrix(
						SwTransform.GetWorldTransformFromBoardLocation(new BoardZRange(currentBoardData.BoardThickness, 0), plcComponent, false), outlineScaleFactor);
					MathTransform mtOtherChanged1 = SwTransform.GetTransformMatrix(
						SwTransform.GetWorldTransformFromBoardLocation(new BoardZRange(currentBoardData.BoardThickness, 0), plcOtherObj, false), outlineScaleFactor);
					return new SwTransformIndicationItem(changedObjectIndicatorBody, swContext.BoardOutlinePart, mtOtherUnchanged1, mtOtherChanged1, new IndicationMaterial
					{
						Color = 0x00ff00ff,
						Scale = outlineScaleFactor,
						Transparency = 0.5
					});
			
				// These change types show one blinking body at the object's own placement in the
				// current design.
				case DataChangeType.ShapeChanged:
				case DataChangeType.Inserted:
				case DataChangeType.Deleted:
					BoardObjectPlacementData plcChangedObj = MakePlacementData(boardObject);
					MathTransform mtChanged = SwTransform.GetTransformMatrix(
						SwTransform.GetWorldTransformFromBoardLocation(new BoardZRange(currentBoardData.BoardThickness, 0), plcChangedObj, false), outlineScaleFactor);
					return new SwBlinkedIndicationItem(
						changedObjectIndicatorBody,
						swContext.BoardOutlinePart,
						mtChanged, new IndicationMaterial
						{
							Color = 0x00ff00ff,
							Scale = outlineScaleFactor,
							Transparency = 0.5
						});
			}

			return null;
		}

		/// <summary>
		/// Only components, holes and cutouts get an indicator body; any other object type yields
		/// null, which the caller turns into no indication item.
		/// </summary>
		private Body2 CreateIndicationBody(IndicationContext dataContext, BoardObject boardObject, DataChangeType changeType)
		{
			switch (boardObject.ObjectType)
			{
				case BoardObjectType.Component:
					return CreateIndicatorBodyForComponent(dataContext, boardObject, changeType);

				case BoardObjectType.Hole:
					return CreateIndicatorBodyForHole(dataContext, boardObject);

				case BoardObjectType.Cutout:
					return CreateIndicatorBodyForCutout(dataContext, boardObject);
			}

			return null;
		}

		/// <summary>
		/// Components carry their board side and free-3D-body rotation and standoff into the
		/// placement, so the marker follows the same world transform as the real part; other
		/// objects need only location and rotation.
		/// </summary>
		private BoardObjectPlacementData MakePlacementData(BoardObject boardObject)
		{
			if (boardObject is BoardComponent)
			{
				BoardComponent boardComponent = boardObject as BoardComponent;

				return new BoardObjectPlacementData
				{
					Location = boardObject.Location,
					Rotation = boardObject.Rotation,
					Placement = boardComponent.Placement,
					IsFree3DBody = boardComponent.IsFree3DBody,
					Free3DBody_RotationX = boardComponent.Free3DBody_RotationX,
					Free3DBody_RotationY = boardComponent.Free3DBody_RotationY,
					Free3DBody_RotationZ = boardComponent.Free3DBody_RotationZ,
					Free3DBody_StandoffHeight = boardComponent.Free3DBody_StandoffHeight
				};
			}

			return new BoardObjectPlacementData {Location = boardObject.Location, Rotation = boardObject.Rotation};
		}

		/// <summary>
		/// The cutout shape is extruded far through the board so it stays visible from both sides.
		/// With a thickness of 1600: cutoutBottom = 9600, z = 800 − 9600 = −8800, depth = 19200 −
		/// 1600 = 17600, so the body spans z −8800 to 8800.
		/// </summary>
		private Body2 CreateIndicatorBodyForCutout(IndicationContext dataContext, BoardObject boardObject)
		{
			BoardDesignData boardData = dataContext.NewDesignData as BoardDesignData;
			BoardCutout cutout = boardObject as BoardCutout;
			int boardTop = boardData.BoardThickness;
			int cutoutBottom = boardTop*6;
			return CreateIndicatorExtrusionBody(cutout?.Shape, (boardTop/2) - cutoutBottom, (cutoutBottom*2) - boardTop);
		}

		/// <summary>
		/// The hole shape comes from the geometry service and is extruded over 100 board
		/// thicknesses. For a thickness of 1600: factor = 80000, z = 1600 − 80000 = −78400, depth =
		/// 160000, so the body reaches up to z 81600.
		/// </summary>
		private Body2 CreateIndicatorBodyForHole(IndicationContext dataContext, BoardObject boardObject)
		{
			BoardDesignData boardData = dataContext.NewDesignData as BoardDesignData;
			BoardHole boardHole = (BoardHole) boardObject;
			GeometricShape holeShape = _boardGeometryService.GetHoleShape(boardHole);

			// Extrusion
			int boardTop = boardData.BoardThickness;
			int tallerFactorThanBoard = boardTop * 50;
			return CreateIndicatorExtrusionBody(holeShape, boardTop - tallerFactorThanBoard, tallerFactorThanBoard * 2);
		}

		/// <summary>
		/// Extrudes the specified shape.
		/// </summary>
		/// <param name="shape"> 2D geometric shape on X-Y plane  </param>
		/// <param name="z">      Z location </param>
		/// <param name="depth">  Thickness of extrusion </param>
		/// <returns></returns>
		private Body2 CreateIndicatorExtrusionBody(GeometricShape shape, int z, int depth)
		{
			// A plain shape is wrapped as a one-element complex shape, so the loop below handles
			// single and compound outlines the same way.
			List<Curve> curveList = new List<Curve>();
			ComplexShape allShapes = shape as ComplexShape;
			if (allShapes == null)
			{
				allShapes = new ComplexShape {Shapes = new[] {shape}};
			}

			// startPoint holds the first point of the first sub-shape; finalPoint holds the end
			// point of the previous sub-shape. Feeding these to the curve builders makes
			// neighbouring curves meet at exactly the same coordinates, which the trimmed sheet
			// needs to form a closed region.
			BoardPoint? startPoint = null;
			BoardPoint? finalPoint = null;

			Modeler modeler = SwHostingService.SwHostApp.Modeler?.UnsafeObject;
			foreach (GeometricShape geomShape in allShapes.Shapes)
			{
				// Make sure that we share the start and end points between the shape's shapes
				BoardPoint? previousPoint = finalPoint;
				BoardPoint? nextPoint = null;
				// The last sub-shape is forced to end at the first sub-shape's start, which closes
				// the loop. With a single sub-shape, startPoint is still null here, so nothing is
				// forced.
				if (geomShape == allShapes.Shapes.Last())
				{
					nextPoint = startPoint;
				}

				Curve[] shapeCurves;
				switch (geomShape.ShapeType)
				{
					case GeometricShapeType.PolylineShape:
						// A polyline is closed by the builder only when it is the sole sub-shape;
						// inside a compound outline, closure comes from the shared end points.
						shapeCurves = CreateModelerCurveForPolyline((PolylineShape) geomShape, modeler, z, allShapes.Shapes.Length == 1, ref previousPoint, ref nextPoint);
						break;
					case GeometricShapeType.CircleShape:
						CircleShape circle = (CircleShape) geomShape;
						shapeCurves = new[] {
							CreateModelerCurveForArc(new ArcShape {Center = circle.Center, Radius = circle.Diameter/2, StartAngle = 0, EndAngle = 360}, modeler, z, ref previousPoint, ref nextPoint)};
						break;
					case GeometricShapeType.ArcShape:
						shapeCurves = new[] {
							CreateModelerCurveForArc((ArcShape) geomShape, modeler, z, ref previousPoint, ref nextPoint)};
						break;
					case GeometricShapeType.EllipseShape:
						shapeCurves = new[] { CreateModelerCurveForEllipse((EllipseShape) geomShape, modeler, z, ref previousPoint, ref nextPoint) };
						break;
					case GeometricShapeType.EllipticalArcShape:
						shapeCurves = new[] { CreateModelerCurveForEllipticalArc((EllipticalArcShape) geomShape, modeler, z, ref previousPoint, ref nextPoint) };
						break;
					case GeometricShapeType.BSplineShape:
						shapeCurves = new[] { CreateModelerCurveForSpline((BSplineShape) geomShape, modeler, z, ref previousPoint, ref nextPoint) };
						break;
					default:
						// Any shape type not listed aborts the whole indicator body with an
						// exception rather than leaving a gap in the loop.
						throw new Exception("Cannot build sketch from unsupported shape type");
				}

				curveList.AddRange(shapeCurves);

				// Whatever end point the builder used or recorded becomes the forced start point
				// of the next sub-shape.
				finalPoint = nextPoint;

				// Remember first point
				if (geomShape == allShapes.Shapes.First())
				{
					startPoint = previousPoint;
				}
			}

			// The cutting plane sits at height z, with +Z normal and X as its reference direction,
			// so the 2D board coordinates map directly onto it.
			double[] origin = { 0.0, 0.0, SwUnitConverter.PcbToSw(z) };
			double[] normal = { 0, 0, 1 };
			double[] direction = { 1, 0, 0 };
			Surface surface = (Surface)modeler.CreatePlanarSurface2(origin, normal, direction);

			// A null sheet means the curves did not form a valid closed region; the caller gets
			// null and no indication item is created.
			Body2 regionBody = (Body2)surface.CreateTrimmedSheet4(curveList.ToArray(), true);
			if (regionBody == null)
			{
				return null;
			}

			MathVector extrudeDirection = (MathVector)(SwHostingService.SwHostApp.MathUtility?.UnsafeObject).CreateVector(new[] {0.0, 0.0, 1.0});

			// The sheet is extruded along +Z only, so z is the bottom face and z + depth the top
			// face of the body.
			return modeler.CreateExtrudedBody(regionBody, extrudeDirection, SwUnitConverter.PcbToSw(depth));
		}

		/// <summary>
		/// Builds one trimmed line per consecutive point pair at height z. The ref parameters work
		/// both ways: if set, they replace the first and last point so the polyline snaps to its
		/// neighbours; if null, they receive this polyline's own first and last point.
		/// </summary>
		private Curve[] CreateModelerCurveForPolyline(PolylineShape polyline, Modeler modeler, int z, bool closed, ref BoardPoint? startPoint, ref BoardPoint? finalPoint)
		{
			List<Curve> resultingCurves = new List<Curve>();

			List<BoardPoint> points = new List<BoardPoint>(polyline.Points);
			// Closing appends the first point only when the last point is not already within 10
			// units of it, which avoids a zero-length closing segment.
			if (closed && !MathUtilities.AreClose(polyline.Points.First(), polyline.Points.Last(), 10))
			{
				points.Add(polyline.Points.First());
			}

			BoardPoint? previous = null;

			for (int i = 0; i < points.Count; i++)
			{
				BoardPoint? current = points[i];

				if (i == 0)
				{
					if (!startPoint.HasValue)
					{
						// Remember first point
						startPoint = current;
					}
					else
					{
						// The neighbour's end point replaces this polyline's first point, so the
						// two curves share a vertex exactly.
						current = startPoint;
					}
				}
				else
				{
					if (i == points.Count - 1)
					{
						if (!finalPoint.HasValue)
						{
							// Remember last point
							finalPoint = current;
						}

						// The last point is always replaced by finalPoint, which by now is either
						// the forced neighbour point or this polyline's own last point.
						current = finalPoint;
					}
					
					double[] start = new[] { SwUnitConverter.PcbToSw(previous.Value.X), SwUnitConverter.PcbToSw(previous.Value.Y), SwUnitConverter.PcbToSw(z) };
					double[] end = { SwUnitConverter.PcbToSw(current.Value.X), SwUnitConverter.PcbToSw(current.Value.Y), SwUnitConverter.PcbToSw(z) };
					double[] direction = new double[] { end[0] - start[0], end[1] - start[1], 0 };
					// The direction only orients the infinite line; CreateTrimmedCurve2 then cuts
					// it to the segment between start and end.
					direction = SwTransform.NormalizeVector3(direction);

					Curve line = (Curve) modeler.CreateLine(start, direction);
					line = line.CreateTrimmedCurve2(start[0], start[1], start[2], end[0], end[1], end[2]);

					resultingCurves.Add(line);
				}

				previous = current;
			}

			return resultingCurves.ToArray();
		}

		/// <summary>
		/// The curve itself runs between points computed from the angles, not the arc's stored end
		/// points. The ref parameters are only filled, when empty, with the stored StartPoint and
		/// EndPoint for the neighbouring curves to snap to.
		/// </summary>
		private Curve CreateModelerCurveForArc(ArcShape arc, Modeler modeler, int z, ref BoardPoint? startPoint, ref BoardPoint? finalPoint)
		{
			double start = MathUtilities.DegreesToRadians(arc.StartAngle);
			double startX = SwUnitConverter.PcbToSw(arc.Center.X) + SwUnitConverter.PcbToSw(arc.Radius) * Math.Cos(start);
			double startY = SwUnitConverter.PcbToSw(arc.Center.Y) + SwUnitConverter.PcbToSw(arc.Radius) * Math.Sin(start);
			double end = MathUtilities.DegreesToRadians(arc.EndAngle);
			double endX = SwUnitConverter.PcbToSw(arc.Center.X) + SwUnitConverter.PcbToSw(arc.Radius) * Math.Cos(end);
			double endY = SwUnitConverter.PcbToSw(arc.Center.Y) + SwUnitConverter.PcbToSw(arc.Radius) * Math.Sin(end);

			if (!startPoint.HasValue)
			{
				startPoint = arc.StartPoint;
			}

			if (!finalPoint.HasValue)
			{
				finalPoint = arc.EndPoint;
			}

			double[] center = new[] { SwUnitConverter.PcbToSw(arc.Center.X), SwUnitConverter.PcbToSw(arc.Center.Y), SwUnitConverter.PcbToSw(z) };
			// A clockwise arc flips the normal to −Z, so the modeler sweeps from start to end in
			// the right direction.
			double[] normal = new double[] { 0, 0, (arc.Clockwise ? -1 : 1) };
			double[] internalStart = new[] { startX, startY, SwUnitConverter.PcbToSw(z) };
			double[] internalEnd = { endX, endY, SwUnitConverter.PcbToSw(z) };
			Curve arcCurve = (Curve)modeler.CreateArc(center, normal, SwUnitConverter.PcbToSw(arc.Radius), internalStart, internalEnd);
			arcCurve = arcCurve.CreateTrimmedCurve2(internalStart[0], internalStart[1], internalStart[2], internalEnd[0], internalEnd[1], internalEnd[2]);
			return arcCurve;
		}

		/// <summary>
		/// Axis lengths are the distances from the centre to each axis point, and the axis
		/// directions are those offsets normalised. The result is a full ellipse; trimming is left
		/// to the caller.
		/// </summary>
		private Curve CreateModelerCurveForEllipse(EllipseShape ellipse, Modeler modeler, int z, ref BoardPoint? startPoint, ref BoardPoint? finalPoint)
		{
			double majorAxisLength = MathUtilities.GetDistanceBetweenPoints(SwUnitConverter.PcbToSw(ellipse.MajorAxisPoint.X), SwUnitConverter.PcbToSw(ellipse.MajorAxisPoint.Y), SwUnitConverter.PcbToSw(ellipse.Center.X), SwUnitConverter.PcbToSw(ellipse.Center.Y));
			double minorAxisLength = MathUtilities.GetDistanceBetweenPoints(SwUnitConverter.PcbToSw(ellipse.MinorAxisPoint.X), SwUnitConverter.PcbToSw(ellipse.MinorAxisPoint.Y), SwUnitConverter.PcbToSw(ellipse.Center.X), SwUnitConverter.PcbToSw(ellipse.Center.Y));

			double[] majorAxisDirection = new[] {
				SwUnitConverter.PcbToSw(ellipse.MajorAxisPoint.X) - SwUnitConverter.PcbToSw(ellipse.Center.X),
				SwUnitConverter.PcbToSw(ellipse.MajorAxisPoint.Y) - SwUnitConverter.PcbToSw(ellipse.Center.Y), 0};

			double[] minorAxisDirection = new double[] {
				SwUnitConverter.PcbToSw(ellipse.MinorAxisPoint.X) - SwUnitConverter.PcbToSw(ellipse.Center.X),
				SwUnitConverter.PcbToSw(ellipse.MinorAxisPoint.Y) - SwUnitConverter.PcbToSw(ellipse.Center.Y), 0};

			var normMajor = SwTransform.NormalizeVector3(majorAxisDirection);
			var normMinor = SwTransform.NormalizeVector3(minorAxisDirection);

			Curve c = (Curve)modeler.CreateEllipse(
				new[] { SwUnitConverter.PcbToSw(ellipse.Center.X), SwUnitConverter.PcbToSw(ellipse.Center.Y), SwUnitConverter.PcbToSw(z) },
				majorAxisLength,
				minorAxisLength,
				normMajor,
				normMinor);

			return c;
		}

		private Curve CreateModelerCurveForEllipticalArc(EllipticalArcShape arc, Modeler modeler, int z, ref BoardPoint? startPoint, ref BoardPoint? finalPoint)
		{
			// Restrict parent start/end point, if not set
			if (!startPoint.HasValue)
			{
				startPoint = arc.StartPoint;
			}

			if (!finalPoint.HasValue)
			{
				finalPoint = arc.EndPoint;
			}

			BoardPoint major = arc.MajorAxisPoint;
			BoardPoint minor = arc.MinorAxisPoint;

			// The elliptical arc is made as a full ellipse first and then trimmed between its end
			// points.
			Curve c = CreateModelerCurveForEllipse(new EllipseShape {Center = arc.Center, MajorAxisPoint = major, MinorAxisPoint = minor}, modeler, z, ref startPoint, ref finalPoint);

			int x1, y1, x2, y2;
			// For clockwise arcs the end points are swapped, so the trim always runs from the
			// counter-clockwise start to the counter-clockwise end.
			if (arc.Clockwise == false)
			{
				x1 = arc.StartPoint.X;
				y1 = arc.StartPoint.Y;
				x2 = arc.EndPoint.X;
				y2 = arc.EndPoint.Y;
			}
			else
			{
				x1 = arc.EndPoint.X;
				y1 = arc.EndPoint.Y;
				x2 = arc.StartPoint.X;
				y2 = arc.StartPoint.Y;
			}

			return c.CreateTrimmedCurve2(
				SwUnitConverter.PcbToSw(x1), SwUnitConverter.PcbToSw(y1), SwUnitConverter.PcbToSw(z),
				SwUnitConverter.PcbToSw(x2), SwUnitConverter.PcbToSw(y2), SwUnitConverter.PcbToSw(z));
		}

		private Curve CreateModelerCurveForSpline(BSplineShape spline, Modeler modeler, int z, ref BoardPoint? startPoint, ref BoardPoint? finalPoint)
		{
			// The modeler takes the B-spline header as two doubles, each packing two integers:
			// dimension 3 with the spline order, and control point count with the periodic flag 1
			// or 0.
			int dimension = 3;
			int degree = spline.Order;
			int pointCount = spline.ControlPoints.Length;
			int periodic = spline.Periodic ? 1 : 0;
			double v1;
			SwIntToDoublePacker.Pack(dimension, degree, out v1);
			double v2;
			SwIntToDoublePacker.Pack(pointCount, periodic, out v2);

			// Restrict parent start/end point, if not set
			if (!startPoint.HasValue)
			{
				startPoint = spline.ControlPoints.First();
			}
			if (!finalPoint.HasValue)
			{
				finalPoint = spline.ControlPoints.Last();
			}

			// Copy all points
			List<double> data = new List<double>();
			for (int i = 0; i < spline.ControlPoints.Length; i++)
			{
				BoardPoint point;
				// The first control point is replaced by startPoint, which is either the
				// neighbour's end point or this spline's own first point.
				if (i == 0)
				{
					point = startPoint.Value;
				}
				else if (i == spline.ControlPoints.Length - 1)
				{
					// Special case for closed shape
					if (spline.ControlPoints.First() == spline.ControlPoints.Last())
					{
						// Only a closed spline, where the first and last control points are equal,
						// snaps its last point to finalPoint; an open spline keeps its own last
						// control point.
						point = finalPoint.Value;
					}
					else
					{
						point = spline.ControlPoints.Last();
					}
				}
				else
				{
					point = spline.ControlPoints[i];
				}

				data.Add(SwUnitConverter.PcbToSw(point.X));
				data.Add(SwUnitConverter.PcbToSw(point.Y));
				data.Add(SwUnitConverter.PcbToSw(z));
			}

			// Control points are passed as flat x, y, z triples, all at height z; the knots are
			// handed through unchanged.
			Curve c = (Curve) modeler.CreateBsplineCurve(new[] {v1, v2}, spline.Knots, data.ToArray());

			return c;
		}

		/// <summary>
		/// Builds a component marker from one of three body sources, chosen by change type.
		/// Document notifications stay suspended for the whole method and are always restored in
		/// the outer finally, even on early returns.
		/// </summary>
		private Body2 CreateIndicatorBodyForComponent(IndicationContext dataContext, BoardObject boardObject, DataChangeType changeType)
		{
			SwBoardContext swBoardContext = (dataContext.CurrentDesignData as SwBoardDesignData)?.SwContext;
			_documentService.DocumentNotificationsSuspended = true;
			try
			{
				// Get shape
				object[] bodies = null;
				PartDoc componentModelPart = null;

				// First get Component from assembly and get it's body
				Component2 swCurrentComponent = changeType == DataChangeType.Inserted ? null : _designService.GetSwComponentForBoardComponent(swBoardContext, boardObject.Designator)?.Component;
				// Inserted components, and components not found in the assembly by designator,
				// take their bodies from the component model opened as a hidden part.
				if (swCurrentComponent == null)
				{
					// If component is e.g. added to the board but not present in the assembly use a SW directly opened and converted to part component mode model
					SwHostingService.SwHostApp.DocumentVisible(false, (int) swDocumentTypes_e.swDocPART);

					try
					{
						componentModelPart = SwParts.OpenComponentModelPart(((BoardComponent)boardObject).ComponentType, swBoardContext, false);
						if (componentModelPart == null)
						{
							return null;
						}

						bodies = (object[])componentModelPart.GetBodies2((int)swBodyType_e.swAllBodies, false);
					}
					finally
					{
						// Part windows are made visible again even if opening fails, and the
						// assembly is then reactivated so it remains the active document.
						SwHostingService.SwHostApp.DocumentVisible(true, (int) swDocumentTypes_e.swDocPART);
					}
					SwHostingService.SwHostApp.ActivateDoc(((ModelDoc2) swBoardContext.Assembly).GetPathName(), false);
				}
				else if (changeType == DataChangeType.ShapeChanged)
				{
					// Model component bodies are always completely different, so we need to read form different part model
					SwHostingService.SwHostApp.DocumentVisible(false, (int)swDocumentTypes_e.swDocPART);

					try
					{
						global::Melnotro.Designer.Mechatronic.Contracts.BoardComponentType comp = ((BoardComponent) boardObject).ComponentType;
						// Without a model file path the assembly component's own bodies are used.
						// Otherwise the model is imported into a freshly named temp part, so the
						// preview shows the new shape rather than the one already loaded.
						if (string.IsNullOrEmpty(comp.BodyShape.ModelData.ModelFilePath))
						{
							// The model is not internal -> take from component
							bodies = (object[])swCurrentComponent.GetBodies2((int) swBodyType_e.swAllBodies);
						}
						else
						{
							// Create internal non jet coded part model by name && location
							// This forces to reload the file and forces to rebuild the model
							indicationId++;
							string newPartName = SwDesignUtils.RemoveIllegalPathChars(comp.BodyShape.ModelData.ModelPartName) + indicationId + ".sldprt";
							String sharedTempDirectory = Path.Combine(Path.GetTempPath(), "SWPCB_Previews");
							if (!Directory.Exists(sharedTempDirectory))
							{
								Directory.CreateDirectory(sharedTempDirectory);
							}
							
							string tempCopyPath = Path.Combine(sharedTempDirectory, newPartName);
							if (!File.Exists(tempCopyPath))
							{
								componentModelPart = SwParts.ImportComponentModelIntoPart(comp, tempCopyPath);
							}
							else
							{
								// An existing temp file is opened silently, read-only and
								// lightweight instead of being imported again.
								componentModelPart = SwHostingService.SwHostApp.OpenDoc(tempCopyPath, (int)swDocumentTypes_e.swDocPART, (int)(swOpenDocOptions_e.swOpenDocOptions_Silent | swOpenDocOptions_e.swOpenDocOptions_ReadOnly | swOpenDocOptions_e.swOpenDocOptions_LoadLightweight), "")?.UnsafeObject as PartDoc;
							}

							bodies = (object[])componentModelPart.GetBodies2((int)swBodyType_e.swAllBodies, false);
						}
					}
					finally
					{
						SwHostingService.SwHostApp.DocumentVisible(true, (int) swDocumentTypes_e.swDocPART);
					}
					SwHostingService.SwHostApp.ActivateDoc(((ModelDoc2) swBoardContext.Assembly).GetPathName(), false);
				}
				else
				{
					bodies = (object[]) swCurrentComponent.GetBodies2((int) swBodyType_e.swAllBodies);
				}

				if (bodies == null)
				{
					return null;
				}


				Body2 indicationBody = null;

				// Indicator shape:
				// For solid model template: Use solid model
				if (bodies.Length == 1)
				{
					indicationBody = ((Body2)bodies[0]).Copy();
				}
				else
				{
					// Otherwise: Use simple box shape
					double minX, minY, minZ, maxX, maxY, maxZ;
					CalculateBodiesBoundingBox(bodies, out minX, out minY, out minZ, out maxX, out maxY, out maxZ);

					var boardComponent = (BoardComponent) boardObject;
					int componentHeightPcb = SwUnitConverter.SwToPcb(maxZ - minZ);
					var componentOutlineRegion = new PolylineShape
					{
						Points = new[]
						{
							new BoardPoint(SwUnitConverter.SwToPcb(minX), SwUnitConverter.SwToPcb(minY), 0),
							new BoardPoint(SwUnitConverter.SwToPcb(minX), SwUnitConverter.SwToPcb(maxY), 0),
							new BoardPoint(SwUnitConverter.SwToPcb(maxX), SwUnitConverter.SwToPcb(maxY), 0),
							new BoardPoint(SwUnitConverter.SwToPcb(maxX), SwUnitConverter.SwToPcb(minY), 0),
							new BoardPoint(SwUnitConverter.SwToPcb(minX), SwUnitConverter.SwToPcb(minY), 0)
						}
					};
					// Bottom-side components start the box at the negated standoff, for example a
					// standoff of 200 gives z −200 instead of 200.
					int extrudeZ = (boardComponent.Placement == BoardComponentPlacement.BottomSide)
						? -boardComponent.ComponentType.BodyShape.StandoffHeight
						: boardComponent.ComponentType.BodyShape.StandoffHeight;

					indicationBody = CreateIndicatorExtrusionBody(
						componentOutlineRegion, extrudeZ,
						componentHeightPcb);
				}

				// The new body is shown in the board outline part.
				indicationBody.Display3(swBoardContext.BoardOutlinePart, 0, 0);

				return indicationBody;
			}
			finally
			{
				_documentService.DocumentNotificationsSuspended = false;
			}
		}

		/// <summary>
		/// Each body's box gives two corners as six values. Both corners are compared against both
		/// min and max, so the result does not depend on which corner holds the smaller values.
		/// </summary>
		private void CalculateBodiesBoundingBox(object[] bodies, out double minX, out double minY, out double minZ, out double maxX, out double maxY, out double maxZ)
		{
			minX = double.MaxValue;
			minY = double.MaxValue;
			minZ = double.MaxValue;
			maxX = double.MinValue;
			maxY = double.MinValue;
			maxZ = double.MinValue;

			foreach (Body2 body in bodies)
			{
				double[] data = (double[])body.GetBodyBox();
				double x = data[0];
				double y = data[1];
				double z = data[2];
				double x1 = data[3];
				double y1 = data[4];
				double z1 = data[5];
				if (x < minX)
				{
					minX = x;
				}

				if (y < minY)
				{
					minY = y;
				}

				if (z < minZ)
				{
					minZ = z;
				}

				if (x1 < minX)
				{
					minX = x1;
				}

				if (y1 < minY)
				{
					minY = y1;
				}

				if (z1 < minZ)
				{
					minZ = z1;
				}

				if (x > maxX)
				{
					maxX = x;
				}

				if (y > maxY)
				{
					maxY = y;
				}

				if (z > maxZ)
				{
					maxZ = z;
				}


				if (x1 > maxX)
				{
					maxX = x1;
				}

				if (y1 > maxY)
				{
					maxY = y1;
				}

				if (z1 > maxZ)
				{
					maxZ = z1;
				}
			}
		}

		#region IBoardIndicationService implementation

		/// <summary>
		/// Indication items are made and updated on the caller's thread; nothing runs in the background.
		/// </summary>
		public bool IsRunning => false;

		/// <summary>
		/// This service only serves SolidWorks as the host.
		/// </summary>
		public bool SupportsApplication(HostingApplicationType application)
		{
			return application == HostingApplicationType.SolidWorks;
		}

		public IChangeIndicationItem CreateIndicationItem(IndicationContext dataContext, DesignChangeItem changeItem)
		{
			return null;
		}

		public IChangeIndicationItem CreateIndicationItemForObject(IndicationContext dataContext, BoardObject boardObject, DataChangeType changeType)
		{
			return SwCreateIndicationItemForObject(dataContext, boardObject, changeType);
		}

		/// <summary>
		/// Same as the overload above, with the change type read from the change item.
		/// </summary>
		public IChangeIndicationItem CreateIndicationItemForObject2(IndicationContext dataContext, BoardObject boardObject, DesignChangeItem changeItem)
		{
			return SwCreateIndicationItemForObject(dataContext, boardObject, changeItem.ChangeType);
		}

		#endregion
	}
}
