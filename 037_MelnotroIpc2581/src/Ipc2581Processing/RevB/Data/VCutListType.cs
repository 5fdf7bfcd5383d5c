/*
 * Names V-cut parameters by exact XML token; Angle is 0 and the default, THICKNESS_REMAINING maps
 * to ThicknessRemaining, and Other is 3.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    public enum VCutListType {
        [System.Xml.Serialization.XmlEnumAttribute("ANGLE")]
        Angle,
        
        [System.Xml.Serialization.XmlEnumAttribute("THICKNESS_REMAINING")]
        ThicknessRemaining,
        
        [System.Xml.Serialization.XmlEnumAttribute("OFFSET")]
        Offset,
        
        [System.Xml.Serialization.XmlEnumAttribute("OTHER")]
        Other,
    }
}
