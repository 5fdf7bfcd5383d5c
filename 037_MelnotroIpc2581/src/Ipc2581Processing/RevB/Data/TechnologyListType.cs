/*
 * Maps board technology tokens from RevB XML to members; Rigid is 0 and thus the default, and
 * RIGID_FLEX maps to RigidFlex as its own member, separate from Rigid and Flex.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    public enum TechnologyListType {
        [System.Xml.Serialization.XmlEnumAttribute("RIGID")]
        Rigid,
        
        [System.Xml.Serialization.XmlEnumAttribute("RIGID_FLEX")]
        RigidFlex,
        
        [System.Xml.Serialization.XmlEnumAttribute("FLEX")]
        Flex,
        
        [System.Xml.Serialization.XmlEnumAttribute("HDI")]
        Hdi,
        
        [System.Xml.Serialization.XmlEnumAttribute("EMBEDDED_COMPONENT")]
        EmbeddedComponent,
        
        [System.Xml.Serialization.XmlEnumAttribute("OTHER")]
        Other,
    }
}
