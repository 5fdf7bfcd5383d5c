/*
 * Points at one pin of one component by name, with an optional title. All three values are plain
 * string attributes that are left out when null.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    public class PinRefType
    {
        [XmlAttributeAttribute("componentRef")]
        public string ComponentRef { get; set; }

        [XmlAttributeAttribute("pin")]
        public string Pin { get; set; }

        [XmlAttributeAttribute("title")]
        public string Title { get; set; }
    }
}
