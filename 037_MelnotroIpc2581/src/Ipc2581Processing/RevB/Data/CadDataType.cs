/*
 * Maps the CAD data section as three lists written as repeated Layer, Stackup and Step children,
 * in that order.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    public class CadDataType
    {
        [System.Xml.Serialization.XmlElementAttribute("Layer")]
        public List<LayerType> Layers { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Stackup")]
        public List<StackupType> Stackups { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Step")]
        public List<StepType> Steps { get; set; }
    }
}
