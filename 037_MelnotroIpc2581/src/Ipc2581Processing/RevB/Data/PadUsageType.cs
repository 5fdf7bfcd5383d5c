/*
 * Maps the pad-usage tokens read from and written to RevB XML onto C# members; values run 0 to 5
 * in declaration order, so default(PadUsageType) is Termination, not None.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    public enum PadUsageType {
        [System.Xml.Serialization.XmlEnumAttribute("TERMINATION")]
        Termination,
        
        [System.Xml.Serialization.XmlEnumAttribute("VIA")]
        Via,
        
        [System.Xml.Serialization.XmlEnumAttribute("PLANE")]
        Plane,
        
        [System.Xml.Serialization.XmlEnumAttribute("MASK")]
        Mask,
        
        [System.Xml.Serialization.XmlEnumAttribute("TOOLING_HOLE")]
        ToolingHole,
        
        [System.Xml.Serialization.XmlEnumAttribute("NONE")]
        None,
    }
}
