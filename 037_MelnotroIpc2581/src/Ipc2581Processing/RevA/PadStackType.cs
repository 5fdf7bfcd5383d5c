/*
 * Groups one optional LayerHole with a list of LayerPad entries for the pads of a pad stack,
 * tagged with a net attribute; it holds data only.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    /// <summary>
    /// Pad stack information.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("PadStack", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class PadStackType {
        public LayerHoleType LayerHole { get; set; }
        
        /// <summary>
        /// Each list entry becomes a LayerPad element; a null list writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LayerPad")]
        public List<LayerPadType> LayerPads { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("net")]
        public string Net {
            get;
            set;
        }
    }
}
