/*
 * Maps a vendor and part pair: one AvlMpn child, one AvlVendor child, and text plus flag
 * attributes.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Xml.Serialization;

    public class AvlVmpnType
    {
        public AvlMpnType AvlMpn { get; set; }

        public AvlVendorType AvlVendor { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("evplVendor")]
        public string EvplVendor { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("evplMpn")]
        public string EvplMpn { get; set; }

        /// <summary>
        /// Both flags lack Specified companions, so they are written as false when never set.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("qualified")]
        public bool Qualified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("chosen")]
        public bool Chosen { get; set; }
    }
}
