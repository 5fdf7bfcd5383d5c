/*
 * Maps the header of an approved-vendor list: title, source, author, a timestamp, a version
 * number, a comment and a modification reference.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerDisplay("{Title}")]
    public class AvlHeaderType
    {
        [System.Xml.Serialization.XmlAttributeAttribute("title")]
        public string Title { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("source")]
        public string Source { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("author")]
        public string Author { get; set; }

        /// <summary>
        /// Value-type attributes here (datetime, version, modRef) have no Specified companions, so
        /// each is written even when never set.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("datetime")]
        public System.DateTime Datetime { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("version")]
        public int Version { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("comment")]
        public string Comment { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("modRef")]
        public ModRefType ModRef { get; set; }
    }
}
