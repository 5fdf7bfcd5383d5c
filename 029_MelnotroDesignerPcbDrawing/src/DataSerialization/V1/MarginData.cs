/*
 * Stores a Margin's four sides in a data-contract record and rebuilds the Margin from them.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    internal class MarginData
    {
        [DataMember]
        public double Top { get; set; }

        [DataMember]
        public double Left { get; set; }

        [DataMember]
        public double Right { get; set; }

        [DataMember]
        public double Bottom { get; set; }

        public static MarginData FromObject(Margin obj)
        {
            return new MarginData
            {
                Top = obj.Top,
                Left = obj.Left,
                Right = obj.Right,
                Bottom = obj.Bottom,
            };
        }

        public Margin ToObject()
        {
            // The arguments go in the order top, left, bottom, right, and this order must stay in
            // step with Margin's constructor parameters.
            return new Margin(Top, Left, Bottom, Right);
        }
    }
}
