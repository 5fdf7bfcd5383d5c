/*
 * Two-value polarity read from the XML tokens POSITIVE and NEGATIVE; Positive is 0, so unset
 * fields read as Positive.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    public enum PolarityType {
        [System.Xml.Serialization.XmlEnumAttribute("POSITIVE")]
        Positive,
        
        [System.Xml.Serialization.XmlEnumAttribute("NEGATIVE")]
        Negative,
    }
}
