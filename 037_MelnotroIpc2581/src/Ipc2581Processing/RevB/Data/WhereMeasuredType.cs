/*
 * Says where a measurement is taken, by XML token; Laminate is 0 and the default, followed by
 * Metal, Mask and Other at 3.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    public enum WhereMeasuredType {
        [System.Xml.Serialization.XmlEnumAttribute("LAMINATE")]
        Laminate,
        
        [System.Xml.Serialization.XmlEnumAttribute("METAL")]
        Metal,
        
        [System.Xml.Serialization.XmlEnumAttribute("MASK")]
        Mask,
        
        [System.Xml.Serialization.XmlEnumAttribute("OTHER")]
        Other,
    }
}
