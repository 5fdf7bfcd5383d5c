/*
 * Models a path as a PolyBegin element, an ordered mixed list of segment and curve steps, and one
 * line descriptor. Unlike PolygonType, it has no fill descriptor or transform.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    public class PolylineType
    {
        public PolyBeginType PolyBegin { get; set; }

        [XmlElement("PolyStepSegment", typeof(PolyStepSegmentType))]
        [XmlElement("PolyStepCurve", typeof(PolyStepCurveType))]
        public List<object> PolyStepGroups { get; set; }

        [XmlElement("LineDescRef", typeof(LineDescRefType))]
        [XmlElement("LineDesc", typeof(LineDescType))]
        public object LineDescGroup { get; set; }
    }
}
