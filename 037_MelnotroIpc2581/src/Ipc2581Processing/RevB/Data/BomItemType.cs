/*
 * Maps one bill-of-materials line. It holds a design number reference, quantity and pin count, a
 * category, a part number and description, mixed designator children and characteristics.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerDisplay("{OemDesignNumberRef}")]
    public class BomItemType
    {
        [System.Xml.Serialization.XmlAttributeAttribute("OEMDesignNumberRef")]
        public string OemDesignNumberRef { get; set; }

        /// <summary>
        /// Kept as text, so the value is written exactly as stored, with no numeric conversion.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("quantity")]
        public string Quantity { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("pinCount")]
        public int PinCount { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("category")]
        public BomCategoryType Category { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("internalPartNumber")]
        public string InternalPartNumber { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("description")]
        public string Description { get; set; }

        /// <summary>
        /// Mixed array where each entry's runtime type picks its element name. The elements keep
        /// their array order, so the four designator kinds can interleave. An entry of an unlisted
        /// type fails serialization.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MatDes", typeof(MatDesType))]
        [System.Xml.Serialization.XmlElementAttribute("ToolDes", typeof(ToolDesType))]
        [System.Xml.Serialization.XmlElementAttribute("DocDes", typeof(DocDesType))]
        [System.Xml.Serialization.XmlElementAttribute("RefDes", typeof(RefDesType))]
        public object[] BomDes { get; set; }
        
        public CharacteristicsType Characteristics { get; set; }
    }
}
