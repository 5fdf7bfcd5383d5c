/*
 * Describes one step of a drawn polyline, either a straight line to Point or an arc defined by
 * Center, Point, Radius and two angles, selected by Kind. Only changes to Point raise
 * PropertyChanged, so listeners see a point moving but not changes to kind, center, radius or
 * angles. Clone, CopyTo and Equals each cover the same six values.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class DrawingPolySegment : INotifyPropertyChanged, ICloneable, IEquatable<DrawingPolySegment>
    {
        private Point point;
        
        public DrawingPolySegment() { }
        
        /// <summary>
        /// Sets Kind to Line explicitly, while the parameterless constructor leaves Kind at the
        /// enum's default value.
        /// </summary>
        public DrawingPolySegment(Point point)
        {
            Kind = PolySegmentKind.Line;
            this.point = point;
        }

        public PolySegmentKind Kind { get; set; }

        public Point Point
        {
            get => point;
            set
            {
                // Assigning an equal point raises nothing, which keeps redundant change
                // notifications away from listeners.
                if (point != value)
                {
                    point = value;
                    OnPropertyChanged(nameof(Point));
                }
            }
        }

        public Point Center { get; set; }
        public double Radius { get; set; }
        public double Angle1 { get; set; }
        public double Angle2 { get; set; }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// A shallow copy, but every field is a value type except the event's delegate, so the
        /// clone starts with the same PropertyChanged subscribers as the source.
        /// </summary>
        public object Clone() => MemberwiseClone();
        
        public void CopyTo(DrawingPolySegment segment)
        {
            segment.Kind = Kind;
            // Writes the backing field directly, so the target raises no PropertyChanged even when
            // its point changes, and its own subscribers stay as they were.
            segment.point = point;
            segment.Angle1 = Angle1;
            segment.Angle2 = Angle2;
            segment.Center = Center;
            segment.Radius = Radius;
        }
        
        public bool Equals(DrawingPolySegment other)
        {
            if (other == null) return false;
            // Doubles and points are compared exactly, so a coordinate differing by rounding makes
            // the segments unequal.
            return other.Kind == Kind && other.point == point && other.Angle1 == Angle1 && other.Angle2 == Angle2 && other.Center == Center && other.Radius == Radius;
        }
        
        public override string ToString()
        {
            switch (Kind)
            {
                case PolySegmentKind.Line:
                    return "Line:" + Point.ToString();
                case PolySegmentKind.Arc:
                    // Radius is not included in the arc text.
                    return $"Arc:{Center.ToString()}, {Point.ToString()}, {Angle1.ToString()}, {Angle2.ToString()}";
                default:
                    // Any Kind other than Line or Arc cannot be formatted and throws.
                    throw new Exception();
            }
        } 
    }
}
