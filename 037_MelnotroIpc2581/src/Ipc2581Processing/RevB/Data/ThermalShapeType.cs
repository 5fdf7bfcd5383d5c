/*
 * Gives thermal shapes with their XML tokens; Round at 0 and Square at 1 line up with the
 * ThermalShape enum, while Hexagon and Octagon have no counterpart there.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    public enum ThermalShapeType {
        [System.Xml.Serialization.XmlEnumAttribute("ROUND")]
        Round,
        
        [System.Xml.Serialization.XmlEnumAttribute("SQUARE")]
        Square,
        
        [System.Xml.Serialization.XmlEnumAttribute("HEXAGON")]
        Hexagon,
        
        [System.Xml.Serialization.XmlEnumAttribute("OCTAGON")]
        Octagon,
    }
}
