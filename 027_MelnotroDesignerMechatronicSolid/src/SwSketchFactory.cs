using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using SolidWorks.Interop.sldworks;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    /// <summary>
    /// Makes and edits the add-in's sketches from board shapes (no part held the class; written from its callers:
    /// SwParts, SwSketchBasedHoles, SwHoleWzdSketch, SwMultiHoleSketch, SwFromPcbImporter). Board coordinates are
    /// converted to meters; z is the sketch's height in board units. A sketch is made on what the caller selected
    /// (a plane or a face).
    /// </summary>
    internal static class SwSketchFactory
    {
        /// <summary>
        /// Edits an existing sketch: the sketch is opened, the action runs in it and the sketch is closed again.
        /// With addToDatabase, entities are added straight to the model (not displayed while added, without automatic
        /// relations or solving) and the sketch manager's settings are restored afterwards; with rebuild, the document
        /// is rebuilt once the sketch is closed.
        /// </summary>
        public static void ExecuteSketchAction(Action action, Sketch sketch, ModelDoc2 modelDoc, bool addToDatabase = true, bool rebuild = true)
        {
            EditSketch(sketch, modelDoc, sketchManager =>
            {
                if (addToDatabase)
                    WithDirectSketching(sketchManager, action);
                else
                    action();
            });

            if (rebuild)
                modelDoc.ForceRebuild3(false);
        }

        private static void WithDirectSketching(SketchManager sketchManager, Action action)
        {
            var addToDb = sketchManager.AddToDB;
            var display = sketchManager.DisplayWhenAdded;
            var inference = sketchManager.AutoInference;
            var solve = sketchManager.AutoSolve;

            sketchManager.AddToDB = true;
            sketchManager.DisplayWhenAdded = false;
            sketchManager.AutoInference = false;
            sketchManager.AutoSolve = false;
            try
            {
                action();
            }
            finally
            {
                sketchManager.AddToDB = addToDb;
                sketchManager.DisplayWhenAdded = display;
                sketchManager.AutoInference = inference;
                sketchManager.AutoSolve = solve;
            }
        }

        /// <summary>A new sketch of the shape on the selected plane or face; returns the sketch's name.</summary>
        public static string CreateComplexSketch(GeometricShape shape, int z, ModelDoc2 modelDoc)
        {
            var sketch = NewSketch(modelDoc, sketchManager => DrawShape(sketchManager, shape, z));
            return ((Feature)sketch).Name;
        }

        /// <summary>
        /// One sketch per region on the front plane; each new sketch's name is handed to onSketchCreated, which
        /// returns false to stop.
        /// </summary>
        public static void CreateComplexSketch2(ModelDoc2 modelDoc, IEnumerable<GeometricShape> regions, int z, Func<string, bool> onSketchCreated)
        {
            foreach (var region in regions)
            {
                modelDoc.ClearSelection2(true);
                SwParts.SelectFrontPlane(modelDoc);
                if (!onSketchCreated(CreateComplexSketch(region, z, modelDoc)))
                    break;
            }
        }

        /// <summary>
        /// As CreateComplexSketch2, for regions given as drawings (an SVG layer's geometry, in board units): each
        /// drawing's figures, flattened to polylines, make one sketch.
        /// </summary>
        public static void CreateComplexSketch3(ModelDoc2 modelDoc, List<System.Windows.Media.GeometryDrawing> regions, int z, Func<string, bool> onSketchCreated)
        {
            CreateComplexSketch2(modelDoc, Drawings.ToShapes(regions, z), z, onSketchCreated);
        }

        /// <summary>
        /// The drawings' shapes, apart from the factory's other code: their lambdas' cache holds WPF types, which do not
        /// load where WPF is absent (Mono).
        /// </summary>
        private static class Drawings
        {
            public static IEnumerable<GeometricShape> ToShapes(List<System.Windows.Media.GeometryDrawing> regions, int z) =>
                regions
                .Where(d => d.Geometry != null)
                .Select(d => (GeometricShape)new ComplexShape
                {
                    Shapes = d.Geometry.GetFlattenedPathGeometry().Figures
                        .Select(f => (GeometricShape)new PolylineShape
                        {
                            Points = new[] { f.StartPoint }
                                .Concat(f.Segments.OfType<System.Windows.Media.PolyLineSegment>().SelectMany(s => s.Points))
                                .Concat(f.Segments.OfType<System.Windows.Media.LineSegment>().Select(s => s.Point))
                                .Concat(f.IsClosed ? new[] { f.StartPoint } : new System.Windows.Point[0])
                                .Select(p => new BoardPoint((int)Math.Round(p.X), (int)Math.Round(p.Y), z))
                                .ToArray()
                        })
                        .ToArray()
                });
        }

        /// <summary>
        /// A new sketch of holes and cutouts on the selected face or plane; each one's MultiHoleSketchId is set to the
        /// id of its contour (the lowest id of its segments).
        /// </summary>
        public static Sketch CreateHolesSketch(ModelDoc2 modelDoc, List<BoardHole> holes, List<BoardCutout> cutouts)
        {
            return NewSketch(modelDoc, sketchManager => DrawHoles(sketchManager, holes, cutouts));
        }

        /// <summary>Adds holes and cutouts to an existing sketch, as CreateHolesSketch does.</summary>
        public static void AddSketchHoles(Sketch sketch, ModelDoc2 modelDoc, List<BoardHole> holes, List<BoardCutout> cutouts)
        {
            EditSketch(sketch, modelDoc, sketchManager => WithDirectSketching(sketchManager, () => DrawHoles(sketchManager, holes, cutouts)));
        }

        /// <summary>Replaces the board outline sketch's segments with the shape.</summary>
        public static void ModifyBoardOutlineSketch(Sketch sketch, GeometricShape shape, ModelDoc2 modelDoc)
        {
            EditSketch(sketch, modelDoc, sketchManager =>
            {
                modelDoc.ClearSelection2(true);
                var segments = (object[])sketch.GetSketchSegments() ?? new object[0];
                foreach (var segment in segments.OfType<SketchSegment>())
                    ((Entity)segment).Select4(true, null);
                if (segments.Length > 0)
                    modelDoc.EditDelete();
                WithDirectSketching(sketchManager, () => DrawShape(sketchManager, shape, 0));
            });
        }

        private static Sketch NewSketch(ModelDoc2 modelDoc, Action<SketchManager> draw)
        {
            var sketchManager = modelDoc.SketchManager;
            sketchManager.InsertSketch(true);
            var sketch = (Sketch)modelDoc.GetActiveSketch2();
            try
            {
                WithDirectSketching(sketchManager, () => draw(sketchManager));
            }
            finally
            {
                sketchManager.InsertSketch(true);
            }
            return sketch;
        }

        private static void EditSketch(Sketch sketch, ModelDoc2 modelDoc, Action<SketchManager> edit)
        {
            var sketchManager = modelDoc.SketchManager;
            modelDoc.ClearSelection2(true);
            ((Feature)sketch).Select2(false, 0);
            modelDoc.EditSketch();
            try
            {
                edit(sketchManager);
            }
            finally
            {
                sketchManager.InsertSketch(true);
            }
        }

        private static double M(int coord) => SwUnitConverter.PcbToSw(coord);

        private static double M(double coord) => SwUnitConverter.PcbToSw((int)Math.Round(coord));

        private static void DrawHoles(SketchManager sketchManager, IEnumerable<BoardHole> holes, IEnumerable<BoardCutout> cutouts)
        {
            foreach (var hole in holes)
            {
                var segments = DrawHole(sketchManager, hole);
                if (segments.Count > 0)
                    hole.MultiHoleSketchId = segments.Min(s => s.IGetID());
            }

            foreach (var cutout in cutouts)
            {
                var segments = DrawShape(sketchManager, cutout.Shape, 0);
                if (segments.Count > 0)
                    cutout.MultiHoleSketchId = segments.Min(s => s.IGetID());
            }
        }

        /// <summary>A round hole as a circle, a slot as a straight slot, any other hole as its (rotated) rectangle.</summary>
        private static List<SketchSegment> DrawHole(SketchManager sketchManager, BoardHole hole)
        {
            var center = hole.Location;
            switch (hole.HoleType)
            {
                case HoleType.Circle:
                    return new List<SketchSegment> { sketchManager.CreateCircleByRadius(M(center.X), M(center.Y), 0, M(hole.Diameter) / 2) };

                case HoleType.Slot:
                {
                    var length = Math.Max(hole.Size.X, hole.Size.Y);
                    var width = Math.Min(hole.Size.X, hole.Size.Y);
                    var angle = MathUtilities.DegreesToRadians(hole.Rotation) + (hole.Size.Y > hole.Size.X ? Math.PI / 2 : 0);
                    var half = (length - width) / 2.0;
                    double dx = Math.Cos(angle) * half, dy = Math.Sin(angle) * half;
                    var slot = sketchManager.CreateSketchSlot(M(center.X - dx), M(center.Y - dy), M(center.X + dx), M(center.Y + dy), M(width));
                    return ((object[])slot?.GetSketchSegments() ?? new object[0]).OfType<SketchSegment>().ToList();
                }

                default:
                {
                    var angle = MathUtilities.DegreesToRadians(hole.Rotation);
                    double hx = hole.Size.X / 2.0, hy = hole.Size.Y / 2.0;
                    var corners = new[] { new[] { -hx, -hy }, new[] { hx, -hy }, new[] { hx, hy }, new[] { -hx, hy } }
                        .Select(c => new BoardPoint(
                            (int)Math.Round(center.X + c[0] * Math.Cos(angle) - c[1] * Math.Sin(angle)),
                            (int)Math.Round(center.Y + c[0] * Math.Sin(angle) + c[1] * Math.Cos(angle)), 0))
                        .ToArray();
                    return DrawShape(sketchManager, new PolylineShape { Points = corners.Concat(new[] { corners[0] }).ToArray() }, 0);
                }
            }
        }

        /// <summary>Draws a shape's segments at height z (board units); returns the segments made.</summary>
        private static List<SketchSegment> DrawShape(SketchManager sketchManager, GeometricShape shape, int z)
        {
            var result = new List<SketchSegment>();
            var zm = M(z);
            switch (shape)
            {
                case null:
                    break;

                case ComplexShape complex:
                    foreach (var child in complex.Shapes ?? new GeometricShape[0])
                        result.AddRange(DrawShape(sketchManager, child, z));
                    break;

                case PolylineShape polyline:
                    for (int i = 1; i < (polyline.Points?.Length ?? 0); i++)
                    {
                        var a = polyline.Points[i - 1];
                        var b = polyline.Points[i];
                        if (a.X != b.X || a.Y != b.Y)
                            result.Add(sketchManager.CreateLine(M(a.X), M(a.Y), zm, M(b.X), M(b.Y), zm));
                    }
                    break;

                case CircleShape circle:
                    result.Add(sketchManager.CreateCircleByRadius(M(circle.Center.X), M(circle.Center.Y), zm, M(circle.Diameter) / 2));
                    break;

                case ArcShape arc:
                    result.Add(sketchManager.CreateArc(M(arc.Center.X), M(arc.Center.Y), zm,
                        M(arc.StartPoint.X), M(arc.StartPoint.Y), zm, M(arc.EndPoint.X), M(arc.EndPoint.Y), zm,
                        (short)(arc.Clockwise ? -1 : 1)));
                    break;

                case EllipseShape ellipse:
                    result.Add(sketchManager.CreateEllipse(M(ellipse.Center.X), M(ellipse.Center.Y), zm,
                        M(ellipse.MajorAxisPoint.X), M(ellipse.MajorAxisPoint.Y), zm, M(ellipse.MinorAxisPoint.X), M(ellipse.MinorAxisPoint.Y), zm));
                    break;

                case EllipticalArcShape ellipticalArc:
                    result.Add(sketchManager.CreateEllipticalArc(M(ellipticalArc.Center.X), M(ellipticalArc.Center.Y), zm,
                        M(ellipticalArc.MajorAxisPoint.X), M(ellipticalArc.MajorAxisPoint.Y), zm, M(ellipticalArc.MinorAxisPoint.X), M(ellipticalArc.MinorAxisPoint.Y), zm,
                        M(ellipticalArc.StartPoint.X), M(ellipticalArc.StartPoint.Y), zm, M(ellipticalArc.EndPoint.X), M(ellipticalArc.EndPoint.Y), zm,
                        (short)(ellipticalArc.Clockwise ? -1 : 1)));
                    break;

                case ParabolaShape parabola:
                    result.Add(sketchManager.CreateParabola(M(parabola.Focus.X), M(parabola.Focus.Y), zm, M(parabola.Apex.X), M(parabola.Apex.Y), zm,
                        M(parabola.StartPoint.X), M(parabola.StartPoint.Y), zm, M(parabola.EndPoint.X), M(parabola.EndPoint.Y), zm));
                    break;

                case BSplineShape spline:
                    // Drawn as the host's spline through the control points (an approximation of the B-spline).
                    var points = (spline.ControlPoints ?? new BoardPoint[0]).SelectMany(p => new[] { M(p.X), M(p.Y), zm }).ToArray();
                    if (points.Length >= 6)
                        result.Add(sketchManager.CreateSpline2(points, true));
                    break;

                default:
                    throw new NotSupportedException("Shapes of type " + shape.GetType().Name + " are not sketched.");
            }

            result.RemoveAll(s => s == null);
            return result;
        }
    }
}
