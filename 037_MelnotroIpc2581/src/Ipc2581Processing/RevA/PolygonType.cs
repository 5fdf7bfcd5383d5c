/*
 * Defines the XML form of a closed contour as a start point followed by an ordered list of steps.
 * The implicit conversion from PolyShape walks its SimplestContourSegments. The first segment's
 * base point becomes PolyBegin. Each Line becomes a PolyStepSegment to its end point, and each Arc
 * becomes a PolyStepCurve to its end point with its center and direction. Steps store only end
 * points, because each one starts where the previous step ended.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;

    [XmlType(Namespace = "http://webstds.ipc.org/2581")]
    [XmlRoot("Cutout", Namespace = "http://webstds.ipc.org/2581", IsNullable = false)]
    [Serializable]
    [DesignerCategory("code")]
    public class PolygonType
    {
        /// <summary>
        /// Holds a mix of PolyStepSegmentType and PolyStepCurveType objects in contour order.
        /// </summary>
        private List<Object> itemsField;

        public PolyBeginType PolyBegin { get; set; }

        /// <summary>
        /// The element name for each entry comes from its runtime type. The list order becomes the
        /// document order of the steps.
        /// </summary>
        [XmlElement("PolyStepCurve", typeof(PolyStepCurveType))]
        [XmlElement("PolyStepSegment", typeof(PolyStepSegmentType))]
        public List<Object> Items
        {
            get { return itemsField; }
            set { itemsField = value; }
        }

        /// <summary>
        /// Creates the list on first use so that Parse can add steps without a null check.
        /// XmlIgnore keeps this helper out of the XML. Items stays null if no step is ever added.
        /// </summary>
        [XmlIgnore]
        public List<Object> ItemsGetOrCreate => itemsField ?? (itemsField = new List<object>());

        public static implicit operator PolygonType(PolyShape polySegmentShape)
        {
            // Converting a null PolyShape throws, because SimplestContourSegments is read from it.
            return Parse(polySegmentShape.SimplestContourSegments);
        }

        private static PolygonType Parse(IEnumerable<SimpleNotClosedShape> framesList)
        {
            var result = new PolygonType();
            // Only the first frame sets PolyBegin. With no frames, PolyBegin and Items both stay
            // null.
            bool isFirst = true;
            foreach (var frame in framesList)
            {
                if (isFirst)
                {
                    var beginType = new PolyBeginType
                    {
                        x = frame.BasePoint.X,
                        y = frame.BasePoint.Y
                    };
                    result.PolyBegin = beginType;
                    isFirst = false;
                }
                // A frame that is neither a Line nor an Arc adds no step. If it comes first, its
                // base point is still used as PolyBegin. Example: a Line from (0,0) to (10,0)
                // followed by an Arc ending at (0,0) with center (5,0) gives PolyBegin (0,0), a
                // PolyStepSegment to (10,0), and a PolyStepCurve to (0,0) with center (5,0).
                Object item = null;
                var trackFrame = frame as Line;
                if (trackFrame != null)
                {
                    item = PolyStepSegmentType.Parse(trackFrame);
                }
                var arcFrame = frame as Arc;
                if (arcFrame != null)
                {
                    item = PolyStepCurveType.Parse(arcFrame);
                }
                if (item != null)
                {
                    result.ItemsGetOrCreate.Add(item);
                }
            }
            return result;
        }
    }

    [XmlType(Namespace = "http://webstds.ipc.org/2581")]
    [XmlRoot("PolyBegin", Namespace = "http://webstds.ipc.org/2581", IsNullable = false)]
    [Serializable]
    [DesignerCategory("code")]
    public class PolyBeginType
    {
        private double xField;
        private double yField;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create this type when reading.
        /// </summary>
        public PolyBeginType()
        {
        }

        public PolyBeginType(double x, double y)
        {
            xField = x;
            yField = y;
        }

        [XmlAttribute]
        public double x
        {
            get { return xField; }
            set { xField = value; }
        }

        [XmlAttribute]
        public double y
        {
            get { return yField; }
            set { yField = value; }
        }
    }

    [XmlType(Namespace = "http://webstds.ipc.org/2581")]
    [XmlRoot("PolyStepCurve", Namespace = "http://webstds.ipc.org/2581", IsNullable = false)]
    [Serializable]
    [DesignerCategory("code")]
    public class PolyStepCurveType
    {
        private double centerXField;
        private double centerYField;
        private bool clockwiseField;
        private double xField;
        private double yField;

        /// <summary>
        /// A curve created here and not passed through Parse defaults to clockwise. The default
        /// also applies when reading XML that lacks the attribute.
        /// </summary>
        public PolyStepCurveType()
        {
            clockwiseField = true;
        }

        [XmlAttribute]
        public double x
        {
            get { return xField; }
            set { xField = value; }
        }

        [XmlAttribute]
        public double y
        {
            get { return yField; }
            set { yField = value; }
        }

        [XmlAttribute]
        public double centerX
        {
            get { return centerXField; }
            set { centerXField = value; }
        }

        [XmlAttribute]
        public double centerY
        {
            get { return centerYField; }
            set { centerYField = value; }
        }

        [XmlAttribute]
        public bool clockwise
        {
            get { return clockwiseField; }
            set { clockwiseField = value; }
        }

        /// <summary>
        /// Stores the arc's end point, center and direction. The start point is implied by the
        /// previous step, so the arc's base point is not copied.
        /// </summary>
        public static PolyStepCurveType Parse(Arc arcFrame)
        {
            return new PolyStepCurveType
            {
                centerXField = arcFrame.CenterPoint.X,
                centerYField = arcFrame.CenterPoint.Y,
                x = arcFrame.EndPoint.X,
                y = arcFrame.EndPoint.Y,
                clockwiseField = arcFrame.IsClockwise
            };
        }
    }

    [XmlType(Namespace = "http://webstds.ipc.org/2581")]
    [XmlRoot("PolyStepSegment", Namespace = "http://webstds.ipc.org/2581", IsNullable = false)]
    [Serializable]
    [DesignerCategory("code")]
    public class PolyStepSegmentType
    {
        private double xField;
        private double yField;

        /// <summary>
        /// The parameterless constructor is required by XmlSerializer for deserialization.
        /// </summary>
        public PolyStepSegmentType()
        {
        }

        public PolyStepSegmentType(double x, double y)
        {
            xField = x;
            yField = y;
        }

        [XmlAttribute]
        public double x
        {
            get { return xField; }
            set { xField = value; }
        }

        [XmlAttribute]
        public double y
        {
            get { return yField; }
            set { yField = value; }
        }

        /// <summary>
        /// Records only the line's end point. The line's start is the end of the previous step, or
        /// PolyBegin for the first step.
        /// </summary>
        public static PolyStepSegmentType Parse(Line trackFrame)
        {
            return new PolyStepSegmentType
            {
                x = trackFrame.EndPoint.X,
                y = trackFrame.EndPoint.Y
            };
        }
    }
}
