/*
 * Maps cached firmware held as one hex-text attribute, stored as given without decoding.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerDisplay("{HexEncodedBinary}")]
    public class CachedFirmwareType
    {
        [System.Xml.Serialization.XmlAttributeAttribute("hexEncodedBinary")]
        public string HexEncodedBinary { get; set; }
    }
}
