/*
 * Lists tool kinds by exact XML token, numbered Carbide 0 through VCutter 5; it has no OTHER
 * member, so any token besides these six fails deserialization.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    public enum ToolListType {
        [System.Xml.Serialization.XmlEnumAttribute("CARBIDE")]
        Carbide,
        
        [System.Xml.Serialization.XmlEnumAttribute("ROUTER")]
        Router,
        
        [System.Xml.Serialization.XmlEnumAttribute("LASER")]
        Laser,
        
        [System.Xml.Serialization.XmlEnumAttribute("FLATNOSE")]
        Flatnose,
        
        [System.Xml.Serialization.XmlEnumAttribute("EXTENSION")]
        Extension,
        
        [System.Xml.Serialization.XmlEnumAttribute("V_CUTTER")]
        VCutter,
    }
}
