/*
 * Maps an oval by its width and height attributes, with an optional transform and one line
 * descriptor and one fill descriptor.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    public class OvalType
    {
        [XmlAttributeAttribute("width")]
        public double Width { get; set; }

        [XmlAttributeAttribute("height")]
        public double Height { get; set; }

        public XformType Xform { get; set; }

        /// <summary>
        /// Each descriptor slot takes one of two element names, inline or reference. The runtime
        /// class must be one of the two listed for writing to succeed.
        /// </summary>
        [XmlElementAttribute("LineDescRef", typeof(LineDescRefType))]
        [XmlElementAttribute("LineDesc", typeof(LineDescType))]
        public object LineDescGroup { get; set; }

        [XmlElementAttribute("FillDescRef", typeof(FillDescRefType))]
        [XmlElementAttribute("FillDesc", typeof(FillDescType))]
        public object FillDescGroup { get; set; }
    }
}
