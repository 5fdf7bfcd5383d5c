/*
 * Holds a circle's center, radius, line style and fill style; each setter stores a value only when
 * it differs and then names the changed property to OnPropertyChanged. CenterX and CenterY change
 * one coordinate by building a new Point and assigning it through Center, so one such write
 * produces a Center notice and then its own. Clone copies all four values into a new item for
 * another document and clones both styles.
 */
using System;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// The circle primitive which is placed on components and documents
    /// </summary>
    public class CircleDocumentItem : DrawingDocumentItem
    {
        private Point center;
        private double radius;
        private LineStyle lineStyle;

        /// <summary>
        /// A new circle starts with a fill whose color is transparent; null may still be assigned
        /// later, and Clone keeps a null fill as null.
        /// </summary>
        private FillStyle fillStyle = new FillStyle { Color = System.Windows.Media.Colors.Transparent };

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="document"></param>
        public CircleDocumentItem(DrawingDocument document) : base(document)
        {
        }

        public CircleDocumentItem(int id) : base(id)
        {
        }

        /// <summary>
        /// The circle center
        /// </summary>
        public Point Center
        {
            get => this.center;
            set
            {
                // Point equality compares X and Y exactly, so a change of any size is stored and
                // notified.
                if (this.center == value) return;
                this.center = value;
                this.OnPropertyChanged("Center");
            }
        }
        /// <summary>
        /// The circle center X coordiante
        /// </summary>
        public Double CenterX
        {
            get { return this.Center.X; }
            set
            {
                // Abs(difference) > 0 holds for any nonzero difference; when either value is NaN
                // the comparison is false and nothing is written.
                if (Math.Abs(this.Center.X - value) > 0)
                {
                    // Point is a struct, so X cannot be set in place on the copy that Center
                    // returns. The new Point goes through the Center setter, so the Center notice
                    // comes before CenterX.
                    this.Center = new Point(value, this.Center.Y);
                    this.OnPropertyChanged("CenterX");
                }
            }
        }
        /// <summary>
        /// The circle center Y coordiante
        /// </summary>
        public Double CenterY
        {
            get { return this.Center.Y; }
            set
            {
                if (Math.Abs(this.Center.Y - value) > 0)
                {
                    this.Center = new Point(this.Center.X, value);
                    this.OnPropertyChanged("CenterY");
                }
            }
        }
        /// <summary>
        /// The circle radius
        /// </summary>
        public double Radius
        {
            get => this.radius;
            set
            {
                if (this.radius == value) return;
                this.radius = value;
                this.OnPropertyChanged("Radius");
            }
        }
        /// <summary>
        /// The line style
        /// </summary>
        public LineStyle LineStyle
        {
            get
            {
                // Every read first passes the stored style to ActualizeLineStyle, so reading this
                // property does more than return the field.
                this.ActualizeLineStyle(this.lineStyle);
                return this.lineStyle;
            }
            set
            {
                if (this.lineStyle == value) return;
                this.lineStyle = value;
                this.OnPropertyChanged("LineStyle");
            }
        }

        /// <summary>
        /// The fill style
        /// </summary>
        public FillStyle FillStyle
        {
            get => this.fillStyle;
            set
            {
                if (this.fillStyle == value) return;
                this.fillStyle = value;
                this.OnPropertyChanged("FillStyle");
            }
        }

        /// <inheritdoc/>
        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.Circle;


        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            // Each value goes through the new item's setters, so the copy raises its own notices.
            // LineStyle is read through its getter, so it is actualized before it is cloned, and a
            // null style stays null.
            return new CircleDocumentItem(document)
            {
                LineStyle = this.LineStyle?.Clone(),
                Center = this.Center,
                Radius = this.Radius,
                FillStyle = this.FillStyle ==null ? null: this.FillStyle.Clone()
            };
        }

        public override bool CanRotate()
        {
            return true;
        }
    }
}
