/*
 * Maps a named list of design-check measurements with a category and a criteria value.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerDisplay("{Name}")]
    public class DfxMeasurementListType
    {
        [System.Xml.Serialization.XmlElementAttribute("DfxMeasurement")]
        public DfxMeasurementType[] DfxMeasurements { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("category")]
        public DfxCategoryType Category { get; set; }
        
        /// <summary>
        /// A double with no Specified companion, so it is written as 0 when never set.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("criteria")]
        public double Criteria { get; set; }
    }
}
