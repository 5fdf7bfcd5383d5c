/*
 * Maps a diamond as width and height, an optional transform, and a line style and a fill style
 * that may each be inline or referenced.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Xml.Serialization;

    /// <summary>
    /// Renames only the schema type; the element name comes from the holding property.
    /// </summary>
    [XmlType("Diamond")]
    public class DiamondType
    {
        [System.Xml.Serialization.XmlAttributeAttribute("width")]
        public double Width { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("height")]
        public double Height { get; set; }

        public XformType Xform { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("LineDesc", typeof(LineDescType))]
        [System.Xml.Serialization.XmlElementAttribute("LineDescRef", typeof(LineDescRefType))]
        public object LineDescGroup { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("FillDesc", typeof(FillDescType))]
        [System.Xml.Serialization.XmlElementAttribute("FillDescRef", typeof(FillDescRefType))]
        public object FillDescGroup { get; set; }
    }
}
