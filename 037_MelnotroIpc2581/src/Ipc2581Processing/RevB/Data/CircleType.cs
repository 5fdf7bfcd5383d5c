/*
 * Maps a circle as a diameter, an optional transform, and a line style and a fill style that may
 * each be inline or referenced.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <summary>
    /// Sets only the schema type name; element names come from the properties that hold this type.
    /// </summary>
    [XmlType("Circle")]
    [DebuggerDisplay("Diameter:{Diameter}")]
    public class CircleType
    {
        [System.Xml.Serialization.XmlAttributeAttribute("diameter")]
        public double Diameter { get; set; }
        
        public XformType Xform { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("LineDescRef", typeof(LineDescRefType))]
        [System.Xml.Serialization.XmlElementAttribute("LineDesc", typeof(LineDescType))]
        public object LineDescGroup { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("FillDesc", typeof(FillDescType))]
        [System.Xml.Serialization.XmlElementAttribute("FillDescRef", typeof(FillDescRefType))]
        public object FillDescGroup { get; set; }
    }
}
