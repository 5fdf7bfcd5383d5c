/*
 * Stores a straight line as two points plus a line style, and raises a change notification for
 * each property. The X and Y properties edit one coordinate by replacing the whole point, so a
 * single edit notifies both the point and the coordinate. Cloning copies the points and a cloned
 * style into a new item on the given document, and the item reports that it can be rotated.
 */
using System;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class LineDocumentItem : DrawingDocumentItem
    {
        public LineDocumentItem(DrawingDocument document)
            : base(document)
        { }

        public LineDocumentItem(int id)
            : base(id)
        { }

        private Point startPoint;
        /// <summary>
        /// Point is a value type compared by value, so assigning an equal point raises nothing.
        /// </summary>
        public Point StartPoint
        {
            get => startPoint;
            set
            {
                if (startPoint == value)
                {
                    return;
                }

                startPoint = value;
                OnPropertyChanged(nameof(StartPoint));
            }
        }

        /// <summary>
        /// For example, with StartPoint at (1, 2), setting 5 makes StartPoint (5, 2) and raises
        /// StartPoint and then StartPointX. If either coordinate is NaN, the difference is NaN, the
        /// comparison is false, and nothing changes.
        /// </summary>
        public double StartPointX
        {
            get => StartPoint.X;
            set
            {
                if (Math.Abs(StartPoint.X - value) > 0)
                {
                    StartPoint = new Point(value, StartPoint.Y);
                    OnPropertyChanged(nameof(StartPointX));
                }
            }
        }

        /// <summary>
        /// Works like StartPointX but replaces only the Y coordinate, keeping X.
        /// </summary>
        public double StartPointY
        {
            get => StartPoint.Y;
            set
            {
                if (Math.Abs(StartPoint.Y - value) > 0)
                {
                    StartPoint = new Point(StartPoint.X, value);
                    OnPropertyChanged(nameof(StartPointY));
                }
            }
        }

        private Point endPoint;
        public Point EndPoint
        {
            get => endPoint;
            set
            {
                if (endPoint == value)
                {
                    return;
                }

                endPoint = value;
                OnPropertyChanged(nameof(EndPoint));
            }
        }

        /// <summary>
        /// Follows the same rules as StartPointX, applied to the end point.
        /// </summary>
        public double EndPointX
        {
            get => EndPoint.X;
            set
            {
                if (Math.Abs(EndPoint.X - value) > 0)
                {
                    EndPoint = new Point(value, EndPoint.Y);
                    OnPropertyChanged(nameof(EndPointX));
                }
            }
        }

        public double EndPointY
        {
            get => EndPoint.Y;
            set
            {
                if (Math.Abs(EndPoint.Y - value) > 0)
                {
                    EndPoint = new Point(EndPoint.X, value);
                    OnPropertyChanged(nameof(EndPointY));
                }
            }
        }

        private LineStyle lineStyle;
        public LineStyle LineStyle
        {
            // ActualizeLineStyle runs on every read before the stored style is returned.
            get
            {
                ActualizeLineStyle(lineStyle);

                return lineStyle;
            }
            set
            {
                if (lineStyle == value)
                {
                    return;
                }

                lineStyle = value;
                OnPropertyChanged(nameof(LineStyle));
            }
        }

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.Line;

        /// <summary>
        /// The style is cloned so the copy can be restyled on its own. The points are structs and
        /// are copied by value.
        /// </summary>
        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            return new LineDocumentItem(document)
            {
                LineStyle = LineStyle.Clone(),
                StartPoint = StartPoint,
                EndPoint = EndPoint
            };
        }

        public override bool CanRotate()
        {
            return true;
        }
    }
}
