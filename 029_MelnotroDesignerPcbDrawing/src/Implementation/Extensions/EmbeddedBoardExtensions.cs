/*
 * Maps geometry from a child board into the coordinates of a parent board that places it as a grid
 * of copies, with ColCount columns and RowCount rows. Each point is first moved so the child
 * bounds' top-left corner becomes the origin and is shifted by the column and row spacing.
 * GetTransformation then mirrors it in X, rotates it and translates it. The array overloads build
 * new arrays, and CreateCopyForEachEmbedded puts one block of copies per grid cell into a single
 * flat array. Initialize must run before GetBoardBounds, because that method relies on the static
 * units service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.DataSerialization.V1;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.EmbeddedBoard;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using PCB;
using Point = System.Windows.Point;
using Rect = System.Windows.Rect;
using Vector = System.Windows.Vector;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions;

public static class EmbeddedBoardExtensions
{
    /// <summary>
    /// Stays null until Initialize sets it; GetBoardBounds is the only reader.
    /// </summary>
    private static IMeasurementUnitsService measurementUnitsService;

    public static void Initialize(IComponentCompositionService componentCompositionService)
    {
        measurementUnitsService = componentCompositionService.Resolve<IMeasurementUnitsService>();
    }

    /// <summary>
    /// The steps are appended in order: an optional X mirror, then a rotation in degrees, then a
    /// translation to Location. For example, with Mirror set and Rotation 90, point (1,0) becomes
    /// (-1,0), then (0,-1), and is then offset by Location.
    /// </summary>
    public static Matrix GetTransformation(this EmbeddedBoardInformation boardInformation)
    {
        var transformation = Matrix.Identity;
        if (boardInformation.Mirror)
        {
            //mirror X is allowed only
            transformation.Scale(-1, 1);
        }

        transformation.Rotate(boardInformation.Rotation);
        transformation.Translate(boardInformation.Location.X, boardInformation.Location.Y);
        return transformation;
    }

    /// <summary>
    /// Returns null for a null position. Only the location is mapped; Rotation and Height are
    /// copied unchanged.
    /// </summary>
    public static DrawingComponentTypeDesignatorPosition TransformToEmbedded(
        this EmbeddedBoardInformation boardInformation, DrawingComponentTypeDesignatorPosition originalPosition,
        int row, int column)
    {
        if (originalPosition == null)
        {
            return null;
        }

        return new DrawingComponentTypeDesignatorPosition
        {
            Height = originalPosition.Height,
            Location = boardInformation.TransformToEmbedded(originalPosition.Location, row, column),
            Rotation = originalPosition.Rotation
        };
    }

    /// <summary>
    /// Example: child bounds Left 10 and Top 5, ColSpacing 50, RowSpacing 40, point (12,7), row 1,
    /// column 2 gives (12-10+100, 7+40-5) = (102,42) before the matrix is applied.
    /// </summary>
    public static Point TransformToEmbedded(this EmbeddedBoardInformation boardInformation, Point originalLocation,
        int row, int column)
    {
        var childBounds = boardInformation.ChildBoardBounds;
        var child = new Point(originalLocation.X - childBounds.Left + boardInformation.ColSpacing * column,
            originalLocation.Y + boardInformation.RowSpacing * row - childBounds.Top);
        return boardInformation.GetTransformation().Transform(child);
    }

    /// <summary>
    /// Rect is a struct, so Offset and Transform change only this local copy. Transform yields the
    /// axis-aligned box around the rotated rectangle, so it can grow when the rotation is not a
    /// multiple of 90 degrees.
    /// </summary>
    public static Rect TransformToEmbedded(this EmbeddedBoardInformation boardInformation, Rect originalBounds, int row,
        int column)
    {
        var childBounds = boardInformation.ChildBoardBounds;
        originalBounds.Offset(-childBounds.Left + boardInformation.ColSpacing * column,
            boardInformation.RowSpacing * row - childBounds.Top);

        var transform = boardInformation.GetTransformation();
        originalBounds.Transform(transform);
        return originalBounds;
    }

    /// <summary>
    /// Mirroring in X reflects an angle r to 180-r, and the board rotation is added after that. For
    /// example, mirrored with r=30 and Rotation 90 gives 240.
    /// </summary>
    public static double TransformToEmbeddedRotation(this EmbeddedBoardInformation boardInformation,
        double originalRotation)
    {
        return (boardInformation.Mirror ? 180 - originalRotation : originalRotation) + boardInformation.Rotation;
    }

    /// <summary>
    /// No row or column offset is applied, and Matrix.Transform on a Vector ignores translation, so
    /// a direction receives only the mirror and the rotation.
    /// </summary>
    public static Vector TransformToEmbedded(this EmbeddedBoardInformation boardInformation, Vector originalVector)
    {
        return boardInformation.GetTransformation().Transform(originalVector);
    }

    /// <summary>
    /// Builds new items and leaves the input untouched. Radius and Size are copied as they are.
    /// </summary>
    public static BoardGeometryUni[] TransformToEmbedded(this EmbeddedBoardInformation embedded,
        BoardGeometryUni[] uniItems, int row, int col)
    {
        var copies = new BoardGeometryUni[uniItems.Length];
        for (var i = 0; i < uniItems.Length; i++)
        {
            var uni = uniItems[i];
            copies[i] = new BoardGeometryUni
            {
                Location = embedded.TransformToEmbedded(uni.Location, row, col),
                Direction = embedded.TransformToEmbedded(uni.Direction),
                Radius = uni.Radius,
                Size = uni.Size
            };
        }

        return copies;
    }

    /// <summary>
    /// A mirror reverses the sweep direction, so each new angle is taken from the opposite end. For
    /// example, an arc from 0 to 90 that is mirrored with rotation 0 becomes 90 to 180.
    /// </summary>
    public static BoardGeometryArc[] TransformToEmbedded(this EmbeddedBoardInformation embedded,
        BoardGeometryArc[] arcItems, int row, int col)
    {
        var copies = new BoardGeometryArc[arcItems.Length];
        for (var i = 0; i < arcItems.Length; i++)
        {
            var arc = arcItems[i];
            copies[i] = new BoardGeometryArc
            {
                Center = embedded.TransformToEmbedded(arc.Center, row, col),
                EndAngle = (embedded.Mirror ? 180 - arc.StartAngle : arc.EndAngle) + embedded.Rotation,
                StartAngle = (embedded.Mirror ? 180 - arc.EndAngle : arc.StartAngle) + embedded.Rotation,
                Radius = arc.Radius,
                Thickness = arc.Thickness
            };
        }

        return copies;
    }

    public static BoardGeometryPolygon[] TransformToEmbedded(this EmbeddedBoardInformation embedded,
        BoardGeometryPolygon[] polygonItems, int row, int col)
    {
        var copies = new BoardGeometryPolygon[polygonItems.Length];
        for (var i = 0; i < polygonItems.Length; i++)
        {
            var polygon = polygonItems[i];
            copies[i] = new BoardGeometryPolygon
            {
                Contours = embedded.TransformToEmbedded(polygon.Contours, row, col)
            };
        }

        return copies;
    }

    /// <summary>
    /// Each point is mapped with the same row and column, so a contour keeps its shape within its
    /// grid cell.
    /// </summary>
    public static Point[] TransformToEmbedded(this EmbeddedBoardInformation embedded, Point[] pointItems, int row,
        int col)
    {
        var copies = new Point[pointItems.Length];
        for (var i = 0; i < pointItems.Length; i++)
        {
            var point = pointItems[i];

            copies[i] = embedded.TransformToEmbedded(point, row, col);
        }

        return copies;
    }

    public static Point[][] TransformToEmbedded(this EmbeddedBoardInformation embedded, Point[][] pointItems, int row,
        int col)
    {
        var copies = new List<Point[]>(pointItems.Length);
        for (var i = 0; i < pointItems.Length; i++)
        {
            var point = pointItems[i];

            copies.Add(embedded.TransformToEmbedded(point, row, col));
        }

        return copies.ToArray();
    }

    /// <summary>
    /// Returns null for null input. Otherwise the result holds one copy of every item for each grid
    /// cell. The copies first share the source's arrays, and the transform step then replaces those
    /// arrays with newly transformed ones.
    /// </summary>
    public static BoardPrimitiveGeometry[] CreateCopyToEmbedded(this EmbeddedBoardInformation embedded,
        BoardPrimitiveGeometry[] geometryItems)
    {
        if (geometryItems == null)
        {
            return null;
        }

        return embedded.CreateCopyForEachEmbedded(geometryItems, primitive => new BoardPrimitiveGeometry
            {
                CopperCutoutItems = primitive.CopperCutoutItems,
                BoardHoleItems = primitive.BoardHoleItems,
                CopperItems = primitive.CopperItems,
                InComponent = primitive.InComponent,
                PrimitiveType = primitive.PrimitiveType,
                ComponentDesignator = primitive.ComponentDesignator,
                ComponentFootprint = primitive.ComponentFootprint
            },
            (primitive, row, col) =>
            {
                primitive.CopperCutoutItems = embedded.TransformToEmbedded(
                    primitive.CopperCutoutItems.ToArray(), row, col);
                primitive.CopperItems = embedded.TransformToEmbedded(primitive.CopperItems.ToArray(), row, col);
                primitive.BoardHoleItems = embedded.TransformToEmbedded(primitive.BoardHoleItems.ToArray(), row, col);
            });
    }

    /// <summary>
    /// The transform step does nothing, so each cell gets unmoved copies of the holes. Diameters is
    /// the same reference as in the source.
    /// </summary>
    public static CounterHole[] CreateCopyToEmbedded(this EmbeddedBoardInformation embedded,
        CounterHole[] holes)
    {
        if (holes == null)
        {
            return null;
        }

        return embedded.CreateCopyForEachEmbedded(holes, primitive => new CounterHole
            {
                Id = primitive.Id,
                Name = primitive.Name,
                Diameters = primitive.Diameters,
            },
            (primitive, row, col) => { });
    }

    /// <summary>
    /// Returns null for a null array. Every item in the array gets its Unis, Arcs and Polygons
    /// mapped into new arrays.
    /// </summary>
    public static BoardPrimitiveGeometryItem[] TransformToEmbedded(this EmbeddedBoardInformation embedded,
        BoardPrimitiveGeometryItem[] geometryItems, int row, int col)
    {
        if (geometryItems == null)
        {
            return null;
        }

        var copies = new BoardPrimitiveGeometryItem[geometryItems.Length];
        for (var i = 0; i < geometryItems.Length; i++)
        {
            var primitive = geometryItems[i];
            copies[i] = new BoardPrimitiveGeometryItem
            {
                Unis = embedded.TransformToEmbedded(primitive.Unis, row, col),
                Arcs = embedded.TransformToEmbedded(primitive.Arcs, row, col),
                Polygons = embedded.TransformToEmbedded(primitive.Polygons, row, col)
            };
        }

        return copies;
    }

    /// <summary>
    /// Changes the given hole in place and returns that same instance rather than a copy.
    /// </summary>
    public static LayerStackBoardHole TransformToEmbedded(this EmbeddedBoardInformation embedded,
        LayerStackBoardHole hole, int row, int col)
    {
        if (hole == null)
        {
            return null;
        }

        hole.Geometry = embedded.TransformToEmbedded(hole.Geometry.ToArray(), row, col);
        hole.CenterPoint = embedded.TransformToEmbedded(hole.CenterPoint, row, col);
        return hole;
    }

    /// <summary>
    /// CopyTo copies every field first, and the location fields are then overwritten. Angles are
    /// recomputed only for arc segments, with start and end swapped under a mirror as for
    /// BoardGeometryArc; other kinds keep their copied angles.
    /// </summary>
    public static DrawingPolySegment[] TransformToEmbedded(this EmbeddedBoardInformation embedded,
        DrawingPolySegment[] segments, int row, int col)
    {
        if (segments == null)
        {
            return null;
        }

        var copies = new DrawingPolySegment[segments.Length];
        for (var i = 0; i < segments.Length; i++)
        {
            var segment = segments[i];
            var copy = new DrawingPolySegment();
            segment.CopyTo(copy);
            copy.Center = embedded.TransformToEmbedded(segment.Center, row, col);
            copy.Point = embedded.TransformToEmbedded(segment.Point, row, col);
            if (segment.Kind == PolySegmentKind.Arc)
            {
                copy.Angle1 = (embedded.Mirror ? 180 - segment.Angle2 : segment.Angle1) + embedded.Rotation;
                copy.Angle2 = (embedded.Mirror ? 180 - segment.Angle1 : segment.Angle2) + embedded.Rotation;
            }

            copies[i] = copy;
        }

        return copies;
    }

    /// <summary>
    /// Rotation is mapped inside the copy factory, and CreateCopyForEachEmbedded calls that factory
    /// again for each cell. Geometry and CenterPoint are mapped per cell in the transform step.
    /// </summary>
    public static DrawingBoardHole[] CreateCopyToEmbedded(this EmbeddedBoardInformation embedded,
        DrawingBoardHole[] holes)
    {
        return embedded.CreateCopyForEachEmbedded(holes, hole
            => new DrawingBoardHole
            {
                Rotation = embedded.TransformToEmbeddedRotation(hole.Rotation),
                BottomLayerName = hole.BottomLayerName,
                BottomShape = hole.BottomShape,
                TopShape = hole.TopShape,
                CenterPoint = hole.CenterPoint,
                Description = hole.Description,
                Designator = hole.Designator,
                HoleSize = hole.HoleSize,
                Plated = hole.Plated,
                PlusTolerance = hole.PlusTolerance,
                MinusTolerance = hole.MinusTolerance,
                HoleType = hole.HoleType,
                TopLayerName = hole.TopLayerName,
                StateHoleType = hole.StateHoleType,
                Template = hole.Template,
                Geometry = hole.Geometry,
                BottomLayer = hole.BottomLayer,
                TopLayer = hole.TopLayer,
                Lenght = hole.Lenght
            },
            (hole, row, col) =>
            {
                hole.Geometry = embedded.TransformToEmbedded(hole.Geometry.ToArray(), row, col);
                hole.CenterPoint = embedded.TransformToEmbedded(hole.CenterPoint, row, col);
            });
    }

    /// <summary>
    /// Parent still points at the source hole after copying, so the loop below redirects it to the
    /// copy inside the same cell.
    /// </summary>
    public static LayerStackBoardHole[] CreateCopyToEmbedded(this EmbeddedBoardInformation embedded,
        LayerStackBoardHole[] holes)
    {
        var res = embedded.CreateCopyForEachEmbedded(holes, hole
            => new LayerStackBoardHole
            {
                Rotation = embedded.TransformToEmbeddedRotation(hole.Rotation),
                BottomLayerId = hole.BottomLayerId,
                TopLayerId = hole.TopLayerId,
                BottomLayerName = hole.BottomLayerName,
                BottomShape = hole.BottomShape,
                TopShape = hole.TopShape,
                CenterPoint = hole.CenterPoint,
                Description = hole.Description,
                Designator = hole.Designator,
                HoleSize = hole.HoleSize,
                IsBackdrill = hole.IsBackdrill,
                Plated = hole.Plated,
                PlusTolerance = hole.PlusTolerance,
                PlusToleranceDefined = hole.PlusToleranceDefined,
                MinusTolerance = hole.MinusTolerance,
                MinusToleranceDefined = hole.MinusToleranceDefined,
                HoleType = hole.HoleType,
                TopLayerName = hole.TopLayerName,
                StateHoleType = hole.StateHoleType,
                Parent = hole.Parent,
                Template = hole.Template,
                Geometry = hole.Geometry,
                PreferredDrillSymbolCode = hole.PreferredDrillSymbolCode,
                Angle = hole.Angle,
                Depth = hole.Depth,
                CounterHoleDirection = hole.CounterHoleDirection,
                ViaStructureType = hole.ViaStructureType,
                ViaStructureSide = hole.ViaStructureSide,
                Lenght = hole.Lenght
            },
            (hole, row, col) =>
            {
                hole.Geometry = embedded.TransformToEmbedded(hole.Geometry.ToArray(), row, col);
                hole.CenterPoint = embedded.TransformToEmbedded(hole.CenterPoint, row, col);
            });

#region hack to restore parent hole links
        // Maps each source hole to its position in holes, so a parent's offset within a cell's
        // block can be found.
        var indexMap = holes.Select((hole, i) => Tuple.Create(hole, i))
            .ToDictionarySafe(tuple => tuple.Item1, tuple => tuple.Item2);
        for (var i = 0; i < res.Length; i++)
        {
            var hole = res[i];
            if (hole.Parent != null)
            {
                // i - i % holes.Length is the start of the cell block that holds i. For example,
                // with 3 holes, a hole at res index 5 whose parent is source index 0 links to
                // res[3].
                hole.Parent = res[i - i % holes.Length + indexMap[hole.Parent]];
            }
        }
#endregion

        return res;
    }

    public static DrawingContour[] CreateCopyToEmbedded(this EmbeddedBoardInformation embedded,
        DrawingContour[] cutouts)
    {
        if (cutouts == null)
        {
            return null;
        }

        return embedded.CreateCopyForEachEmbedded(cutouts, primitive => new DrawingContour
            {
                Segments = primitive.Segments,
            },
            (primitive, row, col) =>
            {
                primitive.Segments = embedded.TransformToEmbedded(primitive.Segments.ToArray(), row, col);
            });
    }

    /// <summary>
    /// Takes the bounding rectangle of the board outline and converts it to points with the service
    /// set by Initialize.
    /// </summary>
    public static Rect GetBoardBounds(this IPCB_Board board)
    {
        var boardOutline = board.GetState_BoardOutline();
        return measurementUnitsService.CoordsRectToPoints(boardOutline.BoundingRectangle());
    }

    /// <summary>
    /// The destination holds one block of source.Length copies per cell, in the order
    /// ForEachEmbedded visits the cells. With 2 columns, 3 rows and 4 items it has 24 slots, and
    /// cell (row 1, col 1) is the fifth visited, so its block starts at 16.
    /// </summary>
    public static T1[] CreateCopyForEachEmbedded<T, T1>(this EmbeddedBoardInformation embedded, T[] source,
        Func<T, T1> copyCreator, Action<T1, int, int> transform)
    {
        var destination = new T1[embedded.ColCount * embedded.RowCount * source.Length];
        var destinationIndex = 0;
        embedded.ForEachEmbedded((data, row, col) =>
        {
            // A new set of copies is made for each cell, so a transform that changes a copy never
            // affects another cell's copy.
            var copy = source.CreateCopy(copyCreator);
            for (var i = 0; i < copy.Length; i++)
            {
                transform(copy[i], row, col);
            }

            Array.Copy(copy, 0, destination, destinationIndex, source.Length);
            destinationIndex += source.Length;
        });

        return destination;
    }

    /// <summary>
    /// Columns form the outer loop and rows the inner one, and ChildBoardData is passed on every
    /// call. Any copy layout indexed by cell depends on this order.
    /// </summary>
    public static void ForEachEmbedded(this EmbeddedBoardInformation embedded, Action<IDocumentBoardData, int, int> embeddedFunc)
    {
        for (var col = 0; col < embedded.ColCount; col++)
        {
            for (var row = 0; row < embedded.RowCount; row++)
            {
                embeddedFunc(embedded.ChildBoardData, row, col);
            }
        }
    }

    /// <summary>
    /// Runs once per embedded board with no grid expansion, so repeated rows and columns are not
    /// visited here.
    /// </summary>
    public static void ForEachEmbedded(this IEnumerable<EmbeddedBoardInformation> embedded, Action<IDocumentBoardData> embeddedFunc)
    {
        foreach (var embeddedInfo in embedded)
        {
            embeddedFunc(embeddedInfo.ChildBoardData);
        }
    }
}
