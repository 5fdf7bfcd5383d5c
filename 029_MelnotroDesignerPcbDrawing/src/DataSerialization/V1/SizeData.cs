/*
 * Stores a WPF Size's width and height in a data-contract record and rebuilds the Size from them.
 */
using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    internal class SizeData
    {
        [DataMember]
        public double Width { get; set; }

        [DataMember]
        public double Height { get; set; }

        public static SizeData FromObject(System.Windows.Size obj)
        {
            return new SizeData
            {
                Width = obj.Width,
                Height = obj.Height
            };
        }

        public System.Windows.Size ToObject()
        {
            // The Size setters throw an ArgumentException for a negative value, so the stored
            // width and height must be zero or more.
            return new System.Windows.Size
            {
                Width = Width,
                Height = Height
            };
        }
    }
}
