/*
 * Stores a WPF Rect as its position and size in a data-contract record and rebuilds it with the
 * Rect constructor.
 */
using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    internal class RectData
    {
        [DataMember]
        public double X { get; set; }

        [DataMember]
        public double Y { get; set; }

        [DataMember]
        public double Width { get; set; }

        [DataMember]
        public double Height { get; set; }

        public static RectData FromObject(System.Windows.Rect obj)
        {
            return new RectData
            {
                X = obj.X,
                Y = obj.Y,
                Width = obj.Width,
                Height = obj.Height
            };
        }

        public System.Windows.Rect ToObject()
        {
            // The Rect constructor throws an ArgumentException for a negative width or height, so
            // stored sizes must be zero or more.
            return new System.Windows.Rect(X, Y, Width, Height);
        }
    }
}
