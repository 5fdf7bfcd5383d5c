/*
 * Maps a Line element, a segment given by start and end coordinates plus a line style. The style
 * is written as either an inline LineDesc or a LineDescRef reference. Parse builds one from a
 * board Line shape, always with an inline style, so the coordinates and width come straight from
 * the shape.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;

    [Serializable, DesignerCategory("code"), XmlRoot("Line", Namespace="http://webstds.ipc.org/2581", IsNullable=false), XmlType(Namespace="http://webstds.ipc.org/2581")]
    public class LineType
    {
        private double endXField;
        private double endYField;
        private object lineStyleField;
        private double startXField;
        private double startYField;

        /// <summary>
        /// Copies BasePoint as the start and EndPoint as the end without transforming them. It
        /// attaches a new LineDescType with a ROUND end cap and a width equal to the shape's
        /// OutlineWidth, and never uses LineDescRefType. For example, a shape from (0,0) to (5,2)
        /// with width 0.2 yields startX=0, startY=0, endX=5, endY=2 and LineWidth=0.2.
        /// </summary>
        public static LineType Parse(Line line)
        {
            var lineType = new LineType
            {
                startX = line.BasePoint.X,
                startY = line.BasePoint.Y,
                endX = line.EndPoint.X,
                endY = line.EndPoint.Y
            };

            // A fresh descriptor is built for each line, so lines with the same width do not share
            // a referenced style.
            lineType.LineStyle = new LineDescType
            {
                LineEnd = lineEndType.ROUND,
                LineWidth = line.OutlineWidth,
            };

            return lineType;
        }

        /// <summary>
        /// The element name follows the runtime type: LineDescType is written as LineDesc and
        /// LineDescRefType as LineDescRef. No other type is mapped here.
        /// </summary>
        [XmlElement("LineDesc", typeof(LineDescType)), XmlElement("LineDescRef", typeof(LineDescRefType))]
        public object LineStyle
        {
            get
            {
                return this.lineStyleField;
            }
            set
            {
                this.lineStyleField = value;
            }
        }

        /// <summary>
        /// The four coordinate attributes have no Specified switch, so they are always written and
        /// default to 0.
        /// </summary>
        [XmlAttribute]
        public double startX
        {
            get
            {
                return this.startXField;
            }
            set
            {
                this.startXField = value;
            }
        }

        [XmlAttribute]
        public double startY
        {
            get
            {
                return this.startYField;
            }
            set
            {
                this.startYField = value;
            }
        }

        [XmlAttribute]
        public double endX
        {
            get
            {
                return this.endXField;
            }
            set
            {
                this.endXField = value;
            }
        }

        [XmlAttribute]
        public double endY
        {
            get
            {
                return this.endYField;
            }
            set
            {
                this.endYField = value;
            }
        }
    }
}
