/*
 * Defines the XML form of an IPC-2581 arc and of the line style it can carry. ArcType.Parse
 * converts a board Arc into that form. The arc's base point becomes the start, and the arc gets an
 * inline LineDesc with round ends and the arc's outline width.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;

    [XmlType(Namespace = "http://webstds.ipc.org/2581")]
    [XmlRoot("Arc", Namespace = "http://webstds.ipc.org/2581", IsNullable = false)]
    [Serializable]
    [DesignerCategory("code")]
    public class ArcType
    {
        /// <summary>
        /// XmlSerializer chooses the element name from the runtime type: LineDescType is written as
        /// LineDesc and LineDescRefType as LineDescRef. Any other type stored here cannot be
        /// serialized.
        /// </summary>
        [XmlElement("LineDesc", typeof(LineDescType))]
        [XmlElement("LineDescRef", typeof(LineDescRefType))]
        public object LineStyle { get; set; }

        [XmlAttribute("startX")]
        public double StartX { get; set; }

        [XmlAttribute("startY")]
        public double StartY { get; set; }

        [XmlAttribute("endX")]
        public double EndX { get; set; }

        [XmlAttribute("endY")]
        public double EndY { get; set; }

        [XmlAttribute("centerX")]
        public double CenterX { get; set; }

        [XmlAttribute("centerY")]
        public double CenterY { get; set; }

        [XmlAttribute("clockwise")]
        public bool Clockwise { get; set; }

        /// <summary>
        /// Copies each coordinate one to one from the board arc. Passing null throws
        /// NullReferenceException on the first member read. The line style is always an inline
        /// LineDesc, never a reference by id.
        /// </summary>
        public static ArcType Parse(Arc boardArc)
        {
            return new ArcType
            {
                CenterX = boardArc.CenterPoint.X,
                CenterY = boardArc.CenterPoint.Y,
                StartX = boardArc.BasePoint.X,
                StartY = boardArc.BasePoint.Y,
                EndX = boardArc.EndPoint.X,
                EndY = boardArc.EndPoint.Y,
                Clockwise = boardArc.IsClockwise,
                LineStyle = new LineDescType
                {
                    LineEnd = lineEndType.ROUND,
                    LineWidth = boardArc.OutlineWidth
                }
            };
        }
    }

    [XmlType(Namespace = "http://webstds.ipc.org/2581")]
    [XmlRoot("LineDesc", Namespace = "http://webstds.ipc.org/2581", IsNullable = false)]
    [Serializable]
    [DesignerCategory("code")]
    public class LineDescType
    {
        [XmlAttribute("lineEnd")]
        public lineEndType LineEnd { get; set; }

        [XmlAttribute("lineWidth")]
        public double LineWidth { get; set; }
    }

    [XmlType(Namespace = "http://webstds.ipc.org/2581")]
    [XmlRoot("LineDescRef", Namespace = "http://webstds.ipc.org/2581", IsNullable = false)]
    [Serializable]
    [DesignerCategory("code")]
    public class LineDescRefType
    {
        /// <summary>
        /// The attribute has no explicit name, so the XML attribute is named after the property:
        /// "id".
        /// </summary>
        [XmlAttribute]
        public string id { get; set; }
    }
}
