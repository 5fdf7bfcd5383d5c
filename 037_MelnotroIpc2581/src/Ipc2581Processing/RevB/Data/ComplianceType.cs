/*
 * Maps a compliance entry: a type enum, a comment and repeated Property children.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Xml.Serialization;

    public class ComplianceType
    {
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public ComplianceListType Type { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("comment")]
        public string Comment { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Property")]
        public PropertyType[] Properties { get; set; }
    }
}
