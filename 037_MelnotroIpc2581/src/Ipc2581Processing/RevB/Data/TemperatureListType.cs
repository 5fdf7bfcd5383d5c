/*
 * Names temperature-related property kinds by exact XML token; EXPANSION_X_Y_AXIS maps to
 * ExpansionXyAxis, and values run from ThermalDelamination at 0 to Other at 3.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    public enum TemperatureListType {
        [System.Xml.Serialization.XmlEnumAttribute("THERMAL_DELAMINATION")]
        ThermalDelamination,
        
        [System.Xml.Serialization.XmlEnumAttribute("EXPANSION_Z_AXIS")]
        ExpansionZAxis,
        
        [System.Xml.Serialization.XmlEnumAttribute("EXPANSION_X_Y_AXIS")]
        ExpansionXyAxis,
        
        [System.Xml.Serialization.XmlEnumAttribute("OTHER")]
        Other,
    }
}
