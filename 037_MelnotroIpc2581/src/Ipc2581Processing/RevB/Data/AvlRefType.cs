/*
 * Maps a reference to an approved-vendor list by its name attribute.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerDisplay("{Name}")]
    public class AvlRefType
    {
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }
    }
}
