/*
 * Maps transmission-line coupling tokens to members; SingleEnded is 0 and the default, EdgeCoupled
 * is 1, BroadsideCoupled is 2, and other text can only be expressed as OTHER.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    public enum TransmissionListType {
        [System.Xml.Serialization.XmlEnumAttribute("SINGLE_ENDED")]
        SingleEnded,
        
        [System.Xml.Serialization.XmlEnumAttribute("EDGE_COUPLED")]
        EdgeCoupled,
        
        [System.Xml.Serialization.XmlEnumAttribute("BROADSIDE_COUPLED")]
        BroadsideCoupled,
        
        [System.Xml.Serialization.XmlEnumAttribute("OTHER")]
        Other,
    }
}
