/*
 * Models a polygon as a PolyBegin element followed by straight-segment or curve steps, with an
 * optional transform and optional line and fill descriptors.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    public class PolygonType
    {
        [XmlElement("PolyBegin")]
        public PolyBeginType PolyBegin { get; set; }

        /// <summary>
        /// Segments and curves share one list, so they keep the order they have in the XML. Each
        /// item's runtime class tells which kind of step it is.
        /// </summary>
        [XmlElement("PolyStepCurve", typeof(PolyStepCurveType))]
        [XmlElement("PolyStepSegment", typeof(PolyStepSegmentType))]
        public List<Object> PolyStepGroups { get; set; }

        [XmlElement("Xform")]
        public XformType Xform { get; set; }

        [XmlElement("LineDesc", typeof(LineDescType))]
        [XmlElement("LineDescRef", typeof(LineDescRefType))]
        public object LineDescGroup { get; set; }

        [XmlElement("FillDesc", typeof(FillDescType))]
        [XmlElement("FillDescRef", typeof(FillDescRefType))]
        public object FillDescGroup { get; set; }
    }
}
