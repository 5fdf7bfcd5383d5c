/*
 * Maps one approved-vendor item: repeated AvlVmpn children and its design number attribute.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Xml.Serialization;

    public class AvlItemType
    {
        [System.Xml.Serialization.XmlElementAttribute("AvlVmpn")]
        public AvlVmpnType[] AvlVmpn { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("OEMDesignNumber")]
        public string OemDesignNumber { get; set; }
    }
}
