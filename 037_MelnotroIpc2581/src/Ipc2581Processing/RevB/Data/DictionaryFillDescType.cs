/*
 * Maps the fill dictionary as repeated EntryFillDesc children plus a units attribute.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Xml.Serialization;

    public class DictionaryFillDescType
    {
        [System.Xml.Serialization.XmlElementAttribute("EntryFillDesc")]
        public EntryFillDescType[] EntryFillDescs { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("units")]
        public UnitsType Units { get; set; }
    }
}
