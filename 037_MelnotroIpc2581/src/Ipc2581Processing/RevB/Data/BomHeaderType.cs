/*
 * Maps a bill-of-materials header with assembly, revision, an optional affecting flag and repeated
 * StepRef children.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    public class BomHeaderType
    {
        [System.Xml.Serialization.XmlAttributeAttribute("assembly")]
        public string Assembly { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("revision")]
        public string Revision { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("affecting")]
        public bool Affecting { get; set; }

        /// <summary>
        /// Standard XmlSerializer companion for Affecting: when false, the affecting attribute is
        /// not written. On read, it is set true when the attribute is present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AffectingSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("StepRef")]
        public List<StepRefType> StepRefs { get; set; }
    }
}
