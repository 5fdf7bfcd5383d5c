/*
 * Maps a vendor entry whose only content is an enterprise reference.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerDisplay("{EnterpriseRef}")]
    public class AvlVendorType
    {
        [System.Xml.Serialization.XmlAttributeAttribute("enterpriseRef")]
        public string EnterpriseRef { get; set; }
    }
}
