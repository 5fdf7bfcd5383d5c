/*
 * Maps a Butterfly shape with a shape enum, diameter and side, an optional transform, and a line
 * style and a fill style that may each be inline or referenced.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <summary>
    /// The root name applies only when this type is serialized as a document of its own.
    /// </summary>
    [XmlRoot("Butterfly", IsNullable = false)]
    [DebuggerDisplay("{Shape}")]
    public class ButterflyType
    {
        [System.Xml.Serialization.XmlAttributeAttribute("shape")]
        public ButterflyShapeType Shape { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("diameter")]
        public double Diameter { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("side")]
        public double Side { get; set; }
        
        public XformType Xform { get; set; }
        
        /// <summary>
        /// Each group holds a single instance whose runtime type decides between the inline and
        /// reference element; a null group writes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LineDesc", typeof(LineDescType))]
        [System.Xml.Serialization.XmlElementAttribute("LineDescRef", typeof(LineDescRefType))]
        public object LineDescGroup { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("FillDesc", typeof(FillDescType))]
        [System.Xml.Serialization.XmlElementAttribute("FillDescRef", typeof(FillDescRefType))]
        public object FillDescGroup { get; set; }
    }
}
