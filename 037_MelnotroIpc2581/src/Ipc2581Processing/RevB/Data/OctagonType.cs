/*
 * Maps an octagon given by one length attribute, with an optional transform and at most one line
 * descriptor and one fill descriptor.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    public class OctagonType
    {
        [XmlAttributeAttribute("length")]
        public double Length { get; set; }

        public XformType Xform { get; set; }

        /// <summary>
        /// Holds either an inline LineDesc or a LineDescRef; the element name decides which class
        /// is created.
        /// </summary>
        [XmlElementAttribute("LineDesc", typeof(LineDescType))]
        [XmlElementAttribute("LineDescRef", typeof(LineDescRefType))]
        public object LineDescGroup { get; set; }

        /// <summary>
        /// The fill slot works the same way, with FillDescRef and FillDesc as the two accepted
        /// names.
        /// </summary>
        [XmlElementAttribute("FillDescRef", typeof(FillDescRefType))]
        [XmlElementAttribute("FillDesc", typeof(FillDescType))]
        public object FillDescGroup { get; set; }
    }
}
