/*
 * Lists the units a RevB property value may be expressed in, each tied to its exact XML token.
 * Values run from Mm at 0 to Other at 18 in declaration order, so default(PropertyUnitType) is Mm,
 * and inserting a member shifts every later integer while leaving the XML text alone.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    public enum PropertyUnitType {
        [System.Xml.Serialization.XmlEnumAttribute("MM")]
        Mm,
        
        [System.Xml.Serialization.XmlEnumAttribute("INCH")]
        Inch,
        
        [System.Xml.Serialization.XmlEnumAttribute("MICRON")]
        Micron,
        
        [System.Xml.Serialization.XmlEnumAttribute("OHMS")]
        Ohms,
        
        /// <summary>
        /// The XML tokens MHO/CM and SIEMENS/M contain a slash, which a C# identifier cannot, so
        /// the members Mhocm and Siemensm rely entirely on the attribute for the mapping.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("MHO/CM")]
        Mhocm,
        
        [System.Xml.Serialization.XmlEnumAttribute("SIEMENS/M")]
        Siemensm,
        
        [System.Xml.Serialization.XmlEnumAttribute("CELCIUS")]
        Celcius,
        
        [System.Xml.Serialization.XmlEnumAttribute("FARANHEIT")]
        Faranheit,
        
        [System.Xml.Serialization.XmlEnumAttribute("PERCENT")]
        Percent,
        
        /// <summary>
        /// This token is mixed case, Hz, unlike the others; XmlSerializer compares enum text
        /// exactly, so HZ in a file would not match this member.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("Hz")]
        Hz,
        
        [System.Xml.Serialization.XmlEnumAttribute("DEGREES")]
        Degrees,
        
        [System.Xml.Serialization.XmlEnumAttribute("RMAX")]
        Rmax,
        
        [System.Xml.Serialization.XmlEnumAttribute("RZ")]
        Rz,
        
        [System.Xml.Serialization.XmlEnumAttribute("RMS")]
        Rms,
        
        [System.Xml.Serialization.XmlEnumAttribute("SECTION")]
        Section,
        
        [System.Xml.Serialization.XmlEnumAttribute("CLASS")]
        Class,
        
        [System.Xml.Serialization.XmlEnumAttribute("ITEM")]
        Item,
        
        [System.Xml.Serialization.XmlEnumAttribute("GAUGE")]
        Gauge,
        
        [System.Xml.Serialization.XmlEnumAttribute("OTHER")]
        Other,
    }
}
