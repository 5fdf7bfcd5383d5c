/*
 * Names the transmission-line structure kinds recorded in RevB XML, each tied to its exact token.
 * Values run from Stripline at 0 to Other at 11 in declaration order, and Stripline is the
 * default.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    public enum StructureListType {
        [System.Xml.Serialization.XmlEnumAttribute("STRIPLINE")]
        Stripline,
        
        [System.Xml.Serialization.XmlEnumAttribute("PLANE_LESS_STRIPLINE")]
        PlaneLessStripline,
        
        [System.Xml.Serialization.XmlEnumAttribute("MICROSTRIP_EMBEDDED")]
        MicrostripEmbedded,
        
        [System.Xml.Serialization.XmlEnumAttribute("MICROSTRIP_NO_MASK")]
        MicrostripNoMask,
        
        [System.Xml.Serialization.XmlEnumAttribute("MICROSTRIP_MASK_COVERED")]
        MicrostripMaskCovered,
        
        /// <summary>
        /// C# names follow the tokens word for word, so this member keeps DUAL_MASKED_COVERED while
        /// the one above says MaskCovered; XML must use the exact attribute text.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("MICROSTRIP_DUAL_MASKED_COVERED")]
        MicrostripDualMaskedCovered,
        
        /// <summary>
        /// The five coplanar waveguide members occupy values 6 to 10, so inserting a member above
        /// them shifts all five.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("COPLANAR_WAVEGUIDE_STRIPLINE")]
        CoplanarWaveguideStripline,
        
        [System.Xml.Serialization.XmlEnumAttribute("COPLANAR_WAVEGUIDE_EMBEDDED")]
        CoplanarWaveguideEmbedded,
        
        [System.Xml.Serialization.XmlEnumAttribute("COPLANAR_WAVEGUIDE_NO_MASK")]
        CoplanarWaveguideNoMask,
        
        [System.Xml.Serialization.XmlEnumAttribute("COPLANAR_WAVEGUIDE_MASK_COVERED")]
        CoplanarWaveguideMaskCovered,
        
        [System.Xml.Serialization.XmlEnumAttribute("COPLANAR_WAVEGUIDE_DUAL_MASKED_COVERED")]
        CoplanarWaveguideDualMaskedCovered,
        
        [System.Xml.Serialization.XmlEnumAttribute("OTHER")]
        Other,
    }
}
