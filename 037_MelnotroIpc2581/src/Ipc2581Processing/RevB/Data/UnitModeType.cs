/*
 * Names the kind of quantity a unit applies to, as written in RevB XML; values run from Distance
 * at 0 to None at 7.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    public enum UnitModeType {
        [System.Xml.Serialization.XmlEnumAttribute("DISTANCE")]
        Distance,
        
        [System.Xml.Serialization.XmlEnumAttribute("AREA")]
        Area,
        
        [System.Xml.Serialization.XmlEnumAttribute("RESISTANCE")]
        Resistance,
        
        [System.Xml.Serialization.XmlEnumAttribute("CAPACITANCE")]
        Capacitance,
        
        [System.Xml.Serialization.XmlEnumAttribute("IMPEDANCE")]
        Impedance,
        
        [System.Xml.Serialization.XmlEnumAttribute("PERCENTAGE")]
        Percentage,
        
        [System.Xml.Serialization.XmlEnumAttribute("SIZE")]
        Size,
        
        /// <summary>
        /// None is the last member, so default(UnitModeType) is Distance rather than None; a field
        /// meant to carry no mode must be set explicitly.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("NONE")]
        None,
    }
}
