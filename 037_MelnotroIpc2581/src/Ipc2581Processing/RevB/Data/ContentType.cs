/*
 * Maps one content section. It holds a role reference, function modes, step, layer and
 * bill-of-materials references, an approved-vendor reference and a set of dictionaries. The lists
 * become repeated unwrapped children, and each dictionary becomes a single optional child.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <summary>
    /// Affects only the debugger view, which reads Count on both reference lists.
    /// </summary>
    [DebuggerDisplay("{RoleRef}, LayerRefs:{LayerRefs.Count}, StepRefs:{StepRefs.Count}")]
    public class ContentType
    {
        [System.Xml.Serialization.XmlAttributeAttribute("roleRef")]
        public string RoleRef { get; set; }

        /// <summary>
        /// Property order decides element order on write: function modes, then step, layer and
        /// bill-of-materials references, then the avl reference and the dictionaries.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("FunctionMode")]
        public List<FunctionModeType> FunctionModes { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("StepRef")]
        public List<StepRefType> StepRefs { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("LayerRef")]
        public List<LayerRefType> LayerRefs { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("BomRef")]
        public List<BomRefType> BomRefs { get; set; }
        
        public AvlRefType AvlRef { get; set; }
        
        public DictionaryStandardType DictionaryStandard { get; set; }
        
        public DictionaryUserType DictionaryUser { get; set; }
        
        public DictionaryFontType DictionaryFont { get; set; }
        
        public DictionaryLineDescType DictionaryLineDesc { get; set; }
        
        public DictionaryFillDescType DictionaryFillDesc { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("DictionaryColor")]
        public DictionaryColorType DictionaryColor { get; set; }
        
        /// <summary>
        /// The element name DictionaryFirmware matches the property name; readers match on the
        /// element name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DictionaryFirmware")]
        public DictionaryFirmwareType DictionaryFirmware { get; set; }
    }
}
