/*
 * Models the Polyline element, which is a start point, an ordered list of straight or curved steps
 * and one line description, and builds it from board shapes. The public Parse for a polygon hands
 * its simplest contour segments and outline width to the private Parse, which turns lines into
 * straight steps and arcs into curve steps. The Parse for polylines uses only end points. When
 * writing, the serializer asks PolyStepsElementName and LineDescGroupElementName for element
 * names, which are derived from the runtime types of the stored objects.
 */
using Melnotro.Ipc2581.PcbProcessing;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Polyline", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class PolylineType {
        
        private object lineDescGroupField;

        /// <summary>
        /// Backing list shared by PolylineStapItems and PolyStepsGetOrCreate. It stays null until
        /// the first step is added or the serializer sets the array.
        /// </summary>
        private List<object> polyStepsField;

        private PolyBeginType polyBeginField;

        public PolyBeginType PolyBegin
        {
            get
            {
                return this.polyBeginField;
            }
            set
            {
                this.polyBeginField = value;
            }
        }

        /// <summary>
        /// Steps are held as objects. The choice-identifier array gives each one its element name
        /// by index, so both must keep the same order and length.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PolyStepCurve", typeof(PolyStepCurveType))]
        [System.Xml.Serialization.XmlElementAttribute("PolyStepSegment", typeof(PolyStepSegmentType))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("PolyStepsElementName")]
        public object[] PolylineStapItems
        {
            // ToArray returns a copy, so edits to the returned array do not reach the list; add
            // steps through PolyStepsGetOrCreate.
            get => this.polyStepsField?.ToArray();
            set { polyStepsField = value.ToList(); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LineDescRef", typeof(LineDescRefType))]
        [System.Xml.Serialization.XmlElementAttribute("LineDesc", typeof(LineDescType))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("LineDescGroupElementName")]
        public object LineDescGroup {
            get {
                return this.lineDescGroupField;
            }
            set {
                this.lineDescGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        public LineDescGroupChoiseType LineDescGroupElementName
        {
            get
            {
                LineDescGroupChoiseType rs;
                // Example: a LineDescType value gives LineDesc, and a LineDescRefType value gives
                // LineDescRef; the result is then parsed case-sensitively as an enum member.
                string type = this.lineDescGroupField.GetType().Name.Replace("Type", "");
                var ok = Enum.TryParse(type, false, out rs);
                return rs;
            }
            // The setter discards its value; the name is always recomputed from the stored object.
            set { }
        }

        [System.Xml.Serialization.XmlIgnore]
        public PolyStepChoiseType[] PolyStepsElementName
        {
            get
            {
                // Built fresh on each read, with one name per step in step order, so index i names
                // PolylineStapItems[i]; for example, PolyStepSegmentType gives PolyStepSegment.
                var list = new List<PolyStepChoiseType>();
                foreach (var polyStep in polyStepsField)
                {
                    var type = polyStep.GetType().Name.Replace("Type", "");
                    PolyStepChoiseType rs;
                    Enum.TryParse(type, false, out rs);
                    list.Add(rs);
                }
                return list.ToArray();
            }
            set { }
        }


        [System.Xml.Serialization.XmlIgnore]
        public List<object> PolyStepsGetOrCreate
        {
            get
            {
                // Creates the list on first use so both Parse methods can append without null
                // checks.
                polyStepsField = polyStepsField ?? new List<object>();
                return polyStepsField;
            }
        }

        public static PolylineType Parse(Polygon polygon)
        {
            // The polygon's outline width is passed along, so every step shares one line width.
            return Parse(polygon.SimplestContourSegments, polygon.OutlineWidth);
        }

        /// <summary>
        /// The first polyline gives the start point and the width; each one adds a straight step
        /// to its end point, so curves become straight segments. Three inputs give one begin and
        /// three steps.
        /// </summary>
        public static PolylineType Parse(List<Polyline> boardRoute)
        {
            var result = new PolylineType();
            InternalMeasure outlineWidth = new InternalMeasure(0);
            for (int i = 0; i < boardRoute.Count; i++)
            {
                var contourSegment = boardRoute[i];
                if (i == 0)
                {
                    result.PolyBegin = new PolyBeginType()
                    {
                        x = contourSegment.BasePoint.X,
                        y = contourSegment.BasePoint.Y
                    };
                    // Only the first polyline's width is kept; a later polyline with a different
                    // width is still written at this one.
                    outlineWidth = contourSegment.OutlineWidth;
                }
                // Every polyline, the first too, adds the step to its end point.
                {
                    var step = new PolyStepSegmentType()
                    {
                        x = contourSegment.EndPoint.X,
                        y = contourSegment.EndPoint.Y
                    };
                    result.PolyStepsGetOrCreate.Add(step);
                    var lineDesc = new LineDescType()
                    {
                        LineEnd = lineEndType.ROUND,
                        LineWidth = outlineWidth
                    };
                    // Rebuilt each step with the same width; with no input, no line description
                    // is set and no steps exist.
                    result.lineDescGroupField = lineDesc;
                }
            }

            return result;
        }

        private static PolylineType Parse(IEnumerable<SimpleNotClosedShape> framesList, InternalMeasure outlineWidth)
        {
            var result = new PolylineType();
            // The flag marks the first segment, whose base point becomes PolyBegin; later segments
            // contribute only their steps.
            var first = true;
            foreach (var segment in framesList)
            {
                if (first)
                {
                    var beginning = new PolyBeginType() { x = segment.BasePoint.X, y = segment.BasePoint.Y };
                    result.PolyBegin = beginning;
                    first = false;
                }

                object polyStep = null;

                // A Line gives a straight step and an Arc gives a curve step; a segment of any
                // other kind adds no step and is skipped silently.
                if (segment is Line line)
                {
                    polyStep = PolyStepSegmentType.Parse(line);
                }

                if (segment is Arc arc)
                {
                    polyStep = PolyStepCurveType.Parse(arc);
                }

                if (polyStep != null)
                {
                    result.PolyStepsGetOrCreate.Add(polyStep);
                }
            }
            // This is set after the loop, so, unlike the polyline overload, an empty input still
            // yields a line description with the given width, but no begin point and no steps.
            var lineDesc = new LineDescType()
            {
                LineEnd = lineEndType.ROUND,
                LineWidth = outlineWidth
            };
            result.lineDescGroupField = lineDesc;

            return result;
        }
    }
}
