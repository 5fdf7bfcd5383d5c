/*
 * Maps board-side tokens from XML to the members Top through None, numbered 0 to 5; BoardLayerSide
 * declares the same six names in the same order, so their integer values coincide.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    public enum SideType {
        [System.Xml.Serialization.XmlEnumAttribute("TOP")]
        Top,
        
        [System.Xml.Serialization.XmlEnumAttribute("BOTTOM")]
        Bottom,
        
        [System.Xml.Serialization.XmlEnumAttribute("BOTH")]
        Both,
        
        [System.Xml.Serialization.XmlEnumAttribute("INTERNAL")]
        Internal,
        
        [System.Xml.Serialization.XmlEnumAttribute("ALL")]
        All,
        
        [System.Xml.Serialization.XmlEnumAttribute("NONE")]
        None,
    }
}
