/*
 * Converts a transmission line structure to its stored list of lines and back, one
 * TransmissionLineData for each line, in the same order.
 */
using System.Linq;
using System.Runtime.Serialization;

using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract]
internal class TransmissionLineStructureData
{
    [DataMember]
    public TransmissionLineData[] Lines { get; set; }

    public static TransmissionLineStructureData FromObject(TransmissionLineStructure obj, IFillDataEnvironment environment)
    {
        // A missing structure is stored as null. ToObject has no matching check, so it needs
        // non-null Lines.
        if (obj == null) return null;

        return new TransmissionLineStructureData
        {
            Lines = obj.Lines.Select(x => TransmissionLineData.FromObject(x, environment)).ToArray()
        };
    }

    public TransmissionLineStructure ToObject(IFillObjectEnvironment environment)
    {
        return new TransmissionLineStructure
        {
            Lines = Lines.Select(x => x.ToObject(environment)).ToArray()
        };
    }
}
