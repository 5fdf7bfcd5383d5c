/*
 * Maps one design-check measurement: a value, a unit mode, mixed simple geometry and feature
 * descriptions.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerDisplay("{Value}")]
    public class DfxMeasurementType
    {
        [System.Xml.Serialization.XmlAttributeAttribute("value")]
        public double Value { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("unitMode")]
        public UnitModeType UnitMode { get; set; }

        /// <summary>
        /// Mixed array whose entries keep their order; each entry's runtime type picks among the
        /// four element names, and an unlisted type fails serialization.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Outline", typeof(OutlineType))]
        [System.Xml.Serialization.XmlElementAttribute("Line", typeof(LineType))]
        [System.Xml.Serialization.XmlElementAttribute("Arc", typeof(ArcType))]
        [System.Xml.Serialization.XmlElementAttribute("Polyline", typeof(PolylineType))]
        public object[] Simples { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("FeatureDescription")]
        public FeatureDescriptionType[] FeatureDescriptions { get; set; }
    }
}
