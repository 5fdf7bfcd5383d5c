/*
 * Maps a reference to a layer by its layerId attribute.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Xml.Serialization;

    public class CadDataLayerRefType
    {
        [System.Xml.Serialization.XmlAttributeAttribute("layerId")]
        public string LayerId { get; set; }
    }
}
