// Conversions between System.Xml and System.Xml.Linq elements that DataSerializationService calls
// (no file held them; written from its calls).
using System.Xml;
using System.Xml.Linq;

namespace Melnotro.Designer.EdmdCollaboration
{
    internal static class XmlConversion
    {
        public static XmlElement ToXmlElement(this XElement element)
        {
            var document = new XmlDocument();
            using (XmlReader reader = element.CreateReader())
            {
                document.Load(reader);
            }
            return document.DocumentElement;
        }

        public static XElement ToXElement(this XmlElement element)
        {
            return XElement.Parse(element.OuterXml);
        }
    }
}
