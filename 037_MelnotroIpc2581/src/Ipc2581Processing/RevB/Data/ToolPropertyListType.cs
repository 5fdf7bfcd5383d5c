/*
 * Names tool property kinds stored in XML; DrillSize is 0 and the default, FinishedSize is 1,
 * BitAngle is 2, and Other at 3 matches only the text OTHER.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    public enum ToolPropertyListType {
        [System.Xml.Serialization.XmlEnumAttribute("DRILL_SIZE")]
        DrillSize,
        
        [System.Xml.Serialization.XmlEnumAttribute("FINISHED_SIZE")]
        FinishedSize,
        
        [System.Xml.Serialization.XmlEnumAttribute("BIT_ANGLE")]
        BitAngle,
        
        [System.Xml.Serialization.XmlEnumAttribute("OTHER")]
        Other,
    }
}
