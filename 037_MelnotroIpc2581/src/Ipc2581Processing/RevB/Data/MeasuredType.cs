/*
 * Carries one measured characteristic as attributes: its name, numeric value and unit, its
 * definition source, and negative and positive engineering tolerances.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    public class MeasuredType
    {
        [XmlAttributeAttribute("definitionSource")]
        public string DefinitionSource { get; set; }

        [XmlAttributeAttribute("measuredCharacteristicName")]
        public string MeasuredCharacteristicName { get; set; }

        [XmlAttributeAttribute("measuredCharacteristicValue")]
        public double MeasuredCharacteristicValue { get; set; }

        /// <summary>
        /// The unit is free text, so nothing here converts or checks the value or tolerances
        /// against it.
        /// </summary>
        [XmlAttributeAttribute("engineeringUnitOfMeasure")]
        public string EngineeringUnitOfMeasure { get; set; }

        /// <summary>
        /// The tolerances are doubles, so they are always written, and absent ones read as 0.
        /// </summary>
        [XmlAttributeAttribute("engineeringNegativeTolerance")]
        public double EngineeringNegativeTolerance { get; set; }

        [XmlAttributeAttribute("engineeringPositiveTolerance")]
        public double EngineeringPositiveTolerance { get; set; }
    }
}
