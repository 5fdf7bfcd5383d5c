/*
 * Pairs each pin electrical classification with its XML token; Undefined is value 2, so a
 * default-initialized field holds Electrical instead.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    public enum PinElectricalType {
        [System.Xml.Serialization.XmlEnumAttribute("ELECTRICAL")]
        Electrical,
        
        [System.Xml.Serialization.XmlEnumAttribute("MECHANICAL")]
        Mechanical,
        
        [System.Xml.Serialization.XmlEnumAttribute("UNDEFINED")]
        Undefined,
    }
}
