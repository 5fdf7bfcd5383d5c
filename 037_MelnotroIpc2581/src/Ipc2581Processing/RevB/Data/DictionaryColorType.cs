/*
 * Maps the colour dictionary as a list written as repeated EntryColor children.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    public class DictionaryColorType
    {
        [System.Xml.Serialization.XmlElementAttribute("EntryColor")]
        public List<EntryColorType> EntryColors { get; set; }
    }
}
