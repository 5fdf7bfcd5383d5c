/*
 * Converts WPF vectors to a data-contract record and back. The extension methods add null handling
 * that the plain FromObject lacks.
 */
using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class VectorDataExtensions
    {
        public static VectorData ToData(this System.Windows.Vector obj)
        {
            return new VectorData()
            {
                X = obj.X,
                Y = obj.Y
            };
        }

        public static System.Windows.Vector ToObject(this VectorData? data)
        {
            // A null record, or a NaN in either coordinate, yields the zero vector; infinite
            // values pass through unchanged.
            if (data == null || double.IsNaN(data.X) || double.IsNaN(data.Y))
                return default;

            return new System.Windows.Vector(data.X, data.Y);
        }

        public static VectorData ToNonNullableData(this System.Windows.Vector? obj)
        {
            // An absent vector is written as a record with both coordinates at 0, so the stored
            // member is never null.
            if (!obj.HasValue)
                return new VectorData();

            return obj.Value.ToData();
        }
    }

    [DataContract]
    internal class VectorData
    {
        [DataMember]
        public double X { get; set; }

        [DataMember]
        public double Y { get; set; }

        public static VectorData FromObject(System.Windows.Vector obj)
        {
            return new VectorData()
            {
                X = obj.X,
                Y = obj.Y,
            };
        }
    }
}
