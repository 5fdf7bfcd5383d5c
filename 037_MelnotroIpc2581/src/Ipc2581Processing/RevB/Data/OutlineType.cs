/*
 * Pairs a polygon child element with one line descriptor, given either inline as LineDesc or by
 * reference as LineDescRef.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    public class OutlineType
    {
        public PolygonType Polygon { get; set; }

        [XmlElementAttribute("LineDesc", typeof(LineDescType))]
        [XmlElementAttribute("LineDescRef", typeof(LineDescRefType))]
        public object LineDescGroup { get; set; }
    }
}
