/*
 * Serializable ARGB colour with one byte per channel. FromObject is a static entry point that
 * forwards to ColorDataExtensions.ToData.
 */
using System.Runtime.Serialization;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    internal class ColorData
    {
        [DataMember]
        public byte A { get; set; }

        [DataMember]
        public byte R { get; set; }

        [DataMember]
        public byte G { get; set; }

        [DataMember]
        public byte B { get; set; }

        public static ColorData FromObject(Color obj) => ColorDataExtensions.ToData(obj);
    }
}
