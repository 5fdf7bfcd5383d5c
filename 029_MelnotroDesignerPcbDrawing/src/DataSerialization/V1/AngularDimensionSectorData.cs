/*
 * Copies an angular dimension sector's XSign and YSign unchanged between the model and the data
 * contract, in both directions. The two signs are the sector's whole stored state.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

internal static class AngularDimensionSectorDataExtensions
{
    public static AngularDimensionSectorData ToData (this AngularDimensionSector obj)
    {
        return new AngularDimensionSectorData
        {
            XSign = obj.XSign,
            YSign = obj.YSign
        };
    }

    public static AngularDimensionSector ToObject (this AngularDimensionSectorData data)
    {
        return new AngularDimensionSector
        {
            XSign = data.XSign,
            YSign = data.YSign
        };
    }
}

[DataContract (Name = "AngularDimensionSector")]
internal class AngularDimensionSectorData
{
    [DataMember]
    public int XSign { get; set; }

    [DataMember]
    public int YSign { get; set; }
}
