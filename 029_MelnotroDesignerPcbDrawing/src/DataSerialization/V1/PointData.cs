/*
 * Converts WPF points to a data-contract record and back. Writing goes through either the ToData
 * extension or FromObject, which copy the same two coordinates, and reading goes through ToObject.
 */
using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class PointExtensions
    {
        public static PointData ToData(this System.Windows.Point obj)
        {
            return new PointData
            {
                X = obj.X,
                Y = obj.Y
            };
        }
    }

    [DataContract]
    internal class PointData
    {
        [DataMember]
        public double X { get; set; }

        [DataMember]
        public double Y { get; set; }

        public static PointData FromObject(System.Windows.Point obj)
        {
            return new PointData()
            {
                X = obj.X,
                Y = obj.Y,
            };
        }

        public System.Windows.Point ToObject(bool convertSpecial = false)
        {
            // With convertSpecial set, each coordinate that is NaN or infinite is replaced by 0 on
            // its own, so (NaN, 5) comes back as (0, 5). With the default of false the values pass
            // through unchanged.
            if (convertSpecial)
            {
                return new System.Windows.Point
                {
                    X = (double.IsNaN(X) || double.IsInfinity(X)) ? 0 : X,
                    Y = (double.IsNaN(Y) || double.IsInfinity(Y)) ? 0 : Y,
                };
            }

            return new System.Windows.Point
            {
                X = X,
                Y = Y,
            };
        }
    }
}
