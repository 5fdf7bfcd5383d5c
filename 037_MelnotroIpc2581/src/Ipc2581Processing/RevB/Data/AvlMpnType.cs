/*
 * Maps a manufacturer part entry with a rank, a cost, an availability flag and moisture data.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerDisplay("{Name}")]
    public class AvlMpnType
    {
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }

        /// <summary>
        /// Rank, cost and availability are value types and are always written, as zero or false
        /// when unset.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("rank")]
        public int Rank { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("cost")]
        public double Cost { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("moistureSensitivity")]
        public FloorLifeType MoistureSensitivity { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("availability")]
        public bool Availability { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("other")]
        public string Other { get; set; }
    }
}
