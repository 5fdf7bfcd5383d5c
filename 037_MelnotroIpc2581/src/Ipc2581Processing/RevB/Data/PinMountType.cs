/*
 * Maps the pin mounting kinds used in RevB XML to C# members through their exact XML tokens,
 * numbered 0 to 7 in declaration order.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    public enum PinMountType {
        [System.Xml.Serialization.XmlEnumAttribute("SURFACE_MOUNT_PIN")]
        SurfaceMountPin,
        
        [System.Xml.Serialization.XmlEnumAttribute("SURFACE_MOUNT_PAD")]
        SurfaceMountPad,
        
        [System.Xml.Serialization.XmlEnumAttribute("THROUGH_HOLE_PIN")]
        ThroughHolePin,
        
        [System.Xml.Serialization.XmlEnumAttribute("THROUGH_HOLE_HOLE")]
        ThroughHoleHole,
        
        [System.Xml.Serialization.XmlEnumAttribute("PRESSFIT")]
        Pressfit,
        
        [System.Xml.Serialization.XmlEnumAttribute("NONBOARD")]
        Nonboard,
        
        /// <summary>
        /// Hole (value 6) and ThroughHoleHole (value 3) are distinct members with distinct tokens,
        /// HOLE and THROUGH_HOLE_HOLE; XML text must match one of them exactly.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("HOLE")]
        Hole,
        
        [System.Xml.Serialization.XmlEnumAttribute("UNDEFINED")]
        Undefined,
    }
}
