/*
 * Converts a pair of LayerType values to and from LayerPairData. Version 0 records keep the pair
 * as PCB.TV6_Layer values in Top and Bottom, which are read back through their int values. ToData
 * always writes Version 1 with plain ints in TopLayerId and BottomLayerId. Null maps to null both
 * ways.
 */
using System;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

internal static class LayerPairDataExtensions
{
    public static Tuple<LayerType, LayerType> ToObject(this LayerPairData data)
    {
        if (data == null)
        {
            return null;
        }

        if (data.Version == 0)
        {
            return Tuple.Create((LayerType)(int)data.Top, (LayerType)(int)data.Bottom);
        }

        return Tuple.Create((LayerType)data.TopLayerId, (LayerType) data.BottomLayerId);
    }

    public static LayerPairData ToData(this Tuple<LayerType, LayerType> obj)
    {
        if (obj == null)
        {
            return null;
        }

        // With Version 1 the reader ignores Top and Bottom, which are left at their defaults here.
        return new LayerPairData
        {
            Version = 1,
            TopLayerId = (int) obj.Item1,
            BottomLayerId = (int) obj.Item2
        };
    }
}

[DataContract(Name = "LayerPair")]
internal class LayerPairData
{
    [DataMember]
    public int Version { get; set; }

    [ObsoleteV16]
    [DataMember]
    public PCB.TV6_Layer Top { get; set; }

    [ObsoleteV16]
    [DataMember]
    public PCB.TV6_Layer Bottom { get; set; }

    [DataMember]
    public int TopLayerId { get; set; }

    [DataMember]
    public int BottomLayerId { get; set; }
}
