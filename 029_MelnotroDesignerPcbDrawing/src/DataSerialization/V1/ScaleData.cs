/*
 * Copies a scale's numerator and denominator between the stored form and Scale. The values are not
 * checked, so a zero denominator is stored and restored as is.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    class ScaleData
    {
        [DataMember]
        public double Numenator { get; set; }

        [DataMember]
        public double Denominator { get; set; }

        public static ScaleData FromObject(Scale obj)
        {
            return new ScaleData
            {
                Numenator = obj.Numenator,
                Denominator = obj.Denominator
            };
        }

        public Scale ToObject()
        {
            return new Scale
            {
                Numenator = this.Numenator,
                Denominator = this.Denominator
            };
        }
    }
}
