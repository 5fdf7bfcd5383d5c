/*
 * Maps the CAD header: a units enum, repeated Spec children and repeated ChangeRec children.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    public class CadHeaderType
    {
        [System.Xml.Serialization.XmlAttributeAttribute("units")]
        public UnitsType Units { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Spec")]
        public List<SpecType> Specs { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ChangeRec")]
        public ChangeRecType[] ChangeRecs { get; set; }
    }
}
