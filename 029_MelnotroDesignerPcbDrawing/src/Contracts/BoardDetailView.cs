/*
 * Models a detail view in a drawing document: a source area on another view, given by a center
 * plus either a half-size vector or a radius, and an enlarged copy of that area placed at Location
 * and scaled by EffectiveScaleValue. Most properties raise a change notification only when the
 * value actually changes. The three line-style getters run ActualizeLineStyle before returning.
 * The geometry methods derive the source rectangle, the scaled target rectangle, where a ray from
 * either area's center meets its border, and the outline drawn when the view is selected, all
 * branching on Shape.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Implementation.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class BoardDetailView : BoardViewBase
    {
        private bool isTemporaryInvalid;
        private BoardDetailViewDisplayMode displayMode;
        /// <summary>
        /// Название вида.
        /// </summary>
        private string label;
        /// <summary>
        /// Referenced source board view id.
        /// </summary>
        private int? sourceViewId;
        /// <summary>
        /// Центр области-источника.
        /// </summary>
        private Point sourceAreaCenter;
        /// <summary>
        /// Ширина и высота области-источника (половина).
        /// </summary>
        private Vector rectVector;
        /// <summary>
        /// Координаты точки, указывающей местоположение области детализации.
        /// </summary>
        private Vector leader;
        /// <summary>
        /// Радиус области-источника.
        /// </summary>
        private double sourceAreaRadius;
        /// <summary>
        /// Border settings for source area.
        /// </summary>
        private LineStyle sourceAreaBorderLineStyle;
        /// <summary>
        /// Border settings for target area.
        /// </summary>
        private LineStyle detailAreaBorderLineStyle;
        /// <summary>
        /// Connection line style between source and target named centers of them.
        /// </summary>
        private LineStyle connectionLineStyle;

        /// <summary>
        /// Selects the branch in every geometry method below; it is an auto-property, so unlike the
        /// other properties, changing it raises no change notification.
        /// </summary>
        public BoardDetailViewShape Shape { get; set; }

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.BoardDetailView;

        /// <summary>
        /// Starts as true, while the other bool state of the view starts as false.
        /// </summary>
        private bool sourceAreaInitialized = true;

        /// <summary>
        /// Passes the owning document and the optional board reference straight to the base class;
        /// Clone uses this constructor.
        /// </summary>
        public BoardDetailView(DrawingDocument document, IPcbBoardReference boardReference = null) : base(document,
            boardReference)
        {
        }

        /// <summary>
        /// Builds the view from an id alone via the base constructor.
        /// </summary>
        public BoardDetailView(int id) : base(id)
        { }

        #region Properties

        public bool IsTemporaryInvalid
        {
            get { return isTemporaryInvalid; }
            set
            {
                // Each setter returns early on an equal value, so assigning the same value does
                // not raise a notification.
                if (isTemporaryInvalid == value) return;
                isTemporaryInvalid = value;
                OnPropertyChanged(nameof(IsTemporaryInvalid));
            }
        }

        public bool SourceAreaInitialized
        {
            get { return sourceAreaInitialized; }
            set
            {
                if (sourceAreaInitialized == value) return;
                sourceAreaInitialized = value;
                OnPropertyChanged(nameof(SourceAreaInitialized));
            }
        }

        public BoardDetailViewDisplayMode DisplayMode
        {
            get { return displayMode; }
            set
            {
                if (displayMode == value) return;
                displayMode = value;
                OnPropertyChanged(nameof(DisplayMode));
            }
        }

        public string Label
        {
            get => label;
            set
            {
                if (label == value) return;
                label = value;
                OnPropertyChanged(nameof(Label));
            }
        }

        public int? SourceViewId
        {
            get => sourceViewId;
            set
            {
                if (sourceViewId == value) return;
                sourceViewId = value;
                OnPropertyChanged(nameof(SourceViewId));
            }
        }

        public Point SourceAreaCenter
        {
            get => sourceAreaCenter;
            set
            {
                if (sourceAreaCenter == value) return;
                sourceAreaCenter = value;
                OnPropertyChanged(nameof(SourceAreaCenter));
            }
        }

        public Vector RectVector
        {
            get => rectVector;
            set
            {
                // Unlike the other setters, there is no equality check here, so every assignment
                // raises a notification, even of an unchanged vector.
                rectVector = value;
                OnPropertyChanged(nameof(RectVector));
            }
        }

        public Vector Leader
        {
            get => leader;
            set
            {
                if (leader == value) return;
                leader = value;
                OnPropertyChanged(nameof(Leader));
            }
        }

        public double SourceAreaRadius
        {
            get => sourceAreaRadius;
            set
            {
                if (sourceAreaRadius == value) return;
                sourceAreaRadius = value;
                OnPropertyChanged(nameof(SourceAreaRadius));
            }
        }

        public LineStyle SourceAreaBorderLineStyle
        {
            get
            {
                // The getter hands the backing field to ActualizeLineStyle before returning it, so
                // every read, including the reads in Clone, goes through that call.
                ActualizeLineStyle(sourceAreaBorderLineStyle);
                return sourceAreaBorderLineStyle;
            }
            set
            {
                if (sourceAreaBorderLineStyle == value) return;
                sourceAreaBorderLineStyle = value;
                OnPropertyChanged(nameof(SourceAreaBorderLineStyle));
            }
        }

        public LineStyle DetailAreaBorderLineStyle
        {
            get
            {
                ActualizeLineStyle(detailAreaBorderLineStyle);
                return detailAreaBorderLineStyle;
            }
            set
            {
                if (detailAreaBorderLineStyle == value) return;
                detailAreaBorderLineStyle = value;
                OnPropertyChanged(nameof(DetailAreaBorderLineStyle));
            }
        }

        public LineStyle ConnectionLineStyle
        {
            get
            {
                ActualizeLineStyle(connectionLineStyle);
                return connectionLineStyle;
            }
            set
            {
                if (connectionLineStyle == value) return;
                connectionLineStyle = value;
                OnPropertyChanged(nameof(ConnectionLineStyle));
            }
        }
        #endregion

        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            // The copy is created in the given document; CopyFrom runs first and the explicit
            // assignments after it set each view-specific value on the copy.
            var clone = new BoardDetailView(document);
            clone.CopyFrom(this);
            clone.Shape = Shape;
            // The line styles and Scale are copied with Clone(), so the new view has its own
            // instances and editing one view's styles leaves the other's alone; Point and Vector
            // values are structs and are copied by assignment.
            clone.ConnectionLineStyle = ConnectionLineStyle.Clone();
            clone.DetailAreaBorderLineStyle = DetailAreaBorderLineStyle.Clone();
            clone.DisplayMode = DisplayMode;
            clone.Label = Label;
            clone.Location = Location;
            clone.Scale = Scale.Clone();
            clone.SourceAreaBorderLineStyle = SourceAreaBorderLineStyle.Clone();
            clone.SourceAreaCenter = SourceAreaCenter;
            clone.SourceAreaRadius = SourceAreaRadius;
            clone.RectVector = RectVector;
            clone.Leader = Leader;
            clone.SourceViewId = SourceViewId;
            return clone;
        }

        /// <summary>
        /// Вычисление точки пересечения контура области-источника и луча, выходящего из центра области в указанном направлении.
        /// </summary>
        /// <param name="directionVector">Вектор направления.</param>
        /// <returns>Значение длины отрезка (любой знак) линии от центра области на пересечении с контуром.</returns>
        public double CalculateSourceBorderIntersection(Vector directionVector)
        {
            // The source area uses RectVector directly as its half sides; passing true keeps the
            // circle radius unscaled.
            return CalculateBorderIntersection(directionVector, RectVector, true);
        }

        /// <summary>
        /// Вычисление точки пересечения контура области детализации и луча, выходящего из центра области в указанном направлении.
        /// </summary>
        /// <param name="directionVector">Вектор направления.</param>
        /// <returns>Значение длины отрезка (любой знак) линии от центра области на пересечении с контуром.</returns>
        public double CalculateTargetBorderIntersection(Vector directionVector)
        {
            // The target half sides come from GetTargetRect, which has already applied
            // EffectiveScaleValue, so the rectangle branch needs no further scaling.
            var targetRect = GetTargetRect();

            var shapeVector = new Vector(targetRect.Width / 2, targetRect.Height / 2);

            return CalculateBorderIntersection(directionVector, shapeVector, false);
        }

        /// <summary>
        /// Вычисление точки пересечения контура фигуры (прямоугольника или окружности) и луча, выходящего из центра фигуры в указанном направлении.
        /// </summary>
        /// <param name="directionVector">Вектор направления.</param>
        /// <param name="shapeVector">Вектор центра окружности (для окружности) или половины сторон (для прямоугольника).</param>
        /// <param name="isSourceView">Указатель, что участвует пересечение контура источника (или детализации).</param>
        /// <returns>Значение длины отрезка (любая сторона) линии внутри фигуры на пересечении с контуром по указанному направлению.</returns>
        private double CalculateBorderIntersection(Vector directionVector, Vector shapeVector, bool isSourceView)
        {
            // Stays 0 for the Custom shape and for any shape value that no branch below handles.
            var length = 0.0;

            // The radius branch covers every circle, and also a ray exactly equal to the
            // normalized absolute half-size vector; the source side returns SourceAreaRadius as
            // is, the target side multiplies it by EffectiveScaleValue.
            if (Shape == BoardDetailViewShape.Circle ||
                directionVector == shapeVector.ToAbs().Normalized())
            {
                length = isSourceView ? SourceAreaRadius : SourceAreaRadius * EffectiveScaleValue;
            }
            else
            {
                switch (Shape)
                {
                    case BoardDetailViewShape.Rectangle:
                    {
                        // Only the magnitude of each component matters, so a ray in any quadrant
                        // gives the same length as its mirror image in the first quadrant.
                        var directionVectorAbs = directionVector.ToAbs();
                        if (directionVectorAbs.X == 0.0)
                        {
                            // Виде x, координата Y точки пересечения на (до) границе определяется однозначно.
                            length = shapeVector.ToAbs().Y;
                        }
                        else if (directionVectorAbs.Y == 0.0)
                        {
                            // Виде y, координата X точки пересечения на (до) границе определяется однозначно.
                            length = shapeVector.ToAbs().X;
                        }
                        else
                        {
                            // The normalized half-size X is the X component of the unit ray that
                            // points at the corner; a larger absolute X means the ray exits
                            // through a left or right side, so k is half width divided by the
                            // ray's X, otherwise half height divided by its Y. Example with half
                            // sides (4,2), whose normalized X is about 0.894: ray (0.8,0.6) gives
                            // k = 2/0.6 ≈ 3.333 and meets the top side at (2.667,2); ray
                            // (0.96,0.28) gives k = 4/0.96 ≈ 4.167 and meets the right side at
                            // (4,1.167).
                            var k = directionVectorAbs.X >
                                    shapeVector.ToAbs().Normalized().X
                                ? shapeVector.X / directionVectorAbs.X
                                : shapeVector.Y / directionVectorAbs.Y;
                            // The ray stretched by k ends on the border, so its length is the
                            // distance from the center; for a unit ray this equals k.
                            length = directionVector.Multiply(new Vector(k, k)).Length;
                        }
                        break;
                    }
                    // Custom has no border geometry here, so it returns the initial 0.
                    case BoardDetailViewShape.Custom:
                    {
                        break;
                    }
                }
            }
            return length;
        }

        /// <summary>
        /// Get source region border rectangle.
        /// </summary>
        /// <returns>Bounding rectangle.</returns>
        public Rect GetSourceRect()
        {
            // Unlike GetTargetRect, the source rectangle is centered on SourceAreaCenter.
            Vector vector;
            // A circle uses SourceAreaRadius for both half sides; every other shape uses
            // RectVector.
            switch (Shape)
            {
                case BoardDetailViewShape.Circle:
                {
                    vector = new Vector(SourceAreaRadius, SourceAreaRadius);
                    break;
                }
                case BoardDetailViewShape.Custom:
                {
                    vector = RectVector;
                    break;
                }
                default:
                    vector = RectVector;
                    break;
            }
            // Example: center (10,10) with half sides (4,2) gives the rectangle from (6,8) to
            // (14,12).
            var topLeft = SourceAreaCenter - vector;
            var bottomRight = SourceAreaCenter + vector;
            return new Rect(topLeft, bottomRight);
        }

        /// <summary>
        /// Get target region border rectangle in target view coordinates.
        /// </summary>
        /// <returns>Bounding rectangle.</returns>
        public Rect GetTargetRect()
        {
            // Only Rectangle uses RectVector here; Circle, Custom and any other value all become a
            // square whose side is the scaled diameter.
            Size size;
            switch (Shape)
            {
                case BoardDetailViewShape.Rectangle:
                {
                    // Half sides are scaled and then doubled: RectVector (4,2) at scale 2.5 gives
                    // a 20 by 10 size.
                    var scaledRect = RectVector.Multiply(new Vector(EffectiveScaleValue, EffectiveScaleValue));
                    size = new Size(scaledRect.X * 2, scaledRect.Y * 2);
                    break;
                }
                case BoardDetailViewShape.Circle:
                {
                    // Example: radius 3 at scale 2 gives a 12 by 12 square.
                    var diameter = SourceAreaRadius * 2 * EffectiveScaleValue;
                    size = new Size(diameter, diameter);
                    break;
                }
                case BoardDetailViewShape.Custom:
                {
                    var diameter = SourceAreaRadius * 2 * EffectiveScaleValue;
                    size = new Size(diameter, diameter);
                    break;
                }
                default:
                {
                    var diameter = SourceAreaRadius * 2 * EffectiveScaleValue;
                    size = new Size(diameter, diameter);
                    break;
                }
            }
            // Location is used as the top-left corner, so the target area is anchored by its
            // corner rather than by its center.
            return new Rect(Location, size);
        }

        /// <summary>
        /// Получить представление области детализации для показа границ выбранного вида в среде.
        /// </summary>
        /// <returns>Представление выбранного вида.</returns>
        public SelectionIndicatorPrimitive GetSelectionIndicatorBorders()
        {
            // Stays null when Shape is not one of the handled values.
            SelectionIndicatorPrimitive border = null;
            var rect = GetTargetRect();
            switch (Shape)
            {
                case BoardDetailViewShape.Circle:
                    {
                        // The circle's radius is taken from the rectangle's half width, so it
                        // relies on the square size that GetTargetRect builds for circles.
                        var halfSize = 0.5 * (Vector)rect.Size;
                        var center = rect.TopLeft + halfSize;
                        // Start, middle and end are all set to the rightmost point of the circle,
                        // at the center's height.
                        var startPoint = center + new Vector(halfSize.X, 0);
                        border = new SelectionIndicatorPrimitive
                        {
                            Type = SelectionIndicatorPrimitiveType.Arc,
                            Arc = new SelectionIndicatorPrimitiveArc
                            {
                                Center = center,
                                Radius = halfSize.X,
                                StartPoint = startPoint,
                                MiddlePoint = startPoint,
                                EndPoint = startPoint,
                            }
                        };
                        break;
                    }
                case BoardDetailViewShape.Rectangle:
                case BoardDetailViewShape.Custom:
                    {
                        // The polyline repeats the top-left corner at the end, so its five points
                        // close the outline; Custom uses this same rectangle outline.
                        border = new SelectionIndicatorPrimitive
                        {
                            Type = SelectionIndicatorPrimitiveType.Polyline,
                            Points = new[]
                            {
                                new Point(rect.TopLeft.X, rect.TopLeft.Y),
                                new Point(rect.TopRight.X, rect.TopRight.Y),
                                new Point(rect.BottomRight.X, rect.BottomRight.Y),
                                new Point(rect.BottomLeft.X, rect.BottomLeft.Y),
                                new Point(rect.TopLeft.X, rect.TopLeft.Y)
                            },
                        };
                    }
                    break;
            }
            return border;
        }

        /// <summary>
        /// Reports that this view does not require board data.
        /// </summary>
        public override bool NeedBoardData => false;

        /// <summary>
        /// A shared static set of ten item types that code can check by item type; the set does not
        /// contain BoardDetailView itself.
        /// </summary>
        public static readonly HashSet<DrawingDocumentItemType> AllowedTargets = new HashSet<DrawingDocumentItemType>
        {
            DrawingDocumentItemType.BoardAssemblyView,
            DrawingDocumentItemType.BoardFabricationView,
            DrawingDocumentItemType.BoardDrillView,
            DrawingDocumentItemType.BoardSectionView,
            DrawingDocumentItemType.BoardProjectionView,
            DrawingDocumentItemType.BoardRegionView,
            DrawingDocumentItemType.ComponentView,
            DrawingDocumentItemType.LayoutDrawingView,
            DrawingDocumentItemType.WiringDiagramView,
            DrawingDocumentItemType.MbaView,
        };
    }
}
