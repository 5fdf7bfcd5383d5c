/*
 * Maps part characteristics as a category plus four arrays of Measured, Ranged, Enumerated and
 * Textual children.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerDisplay("{Category}")]
    public class CharacteristicsType
    {
        [System.Xml.Serialization.XmlAttributeAttribute("category")]
        public BomCategoryType Category { get; set; }
        
        /// <summary>
        /// Property order sets the written order: all Measured, then Ranged, then Enumerated, then
        /// Textual elements.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Measured")]
        public MeasuredType[] Measures { get; set; }
        
        [System.Xml.Serialization.XmlElement("Ranged")]
        public RangedType[] Ranges { get; set; }
        
        [System.Xml.Serialization.XmlElement("Enumerated")]
        public EnumeratedType[] Enumerates { get; set; }

        [System.Xml.Serialization.XmlElement("Textual")]
        public TextualType[] Textuals { get; set; }
    }
}
