using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    // This class is a implementaton for the XML type schema type VCutType in IPC-2581.
    public class VCutType
    {
        /// <summary>
        /// Every property becomes a repeated Property element. A null array writes nothing.
        /// </summary>
        [XmlElement("Property")]
        public PropertyType[] Property { get; set; }

        /// <summary>
        /// This is written as the type attribute through the enum's XML names.
        /// </summary>
        [XmlAttribute("type")]
        public VCutListType Type { get; set; }

        [XmlAttribute("comment")]
        public string Comment { get; set; }
    }
}
