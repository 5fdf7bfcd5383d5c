/*
 * Pairs a component designator with its pads in serializable form. FromObject converts each pad,
 * while ToObject returns only the pad array and leaves the designator for the caller to read.
 */
using System.Linq;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract]
internal class ComponentPadsData
{
    [DataMember]
    public DrawingBoardPadData[] Pads { get; set; }

    [DataMember]
    public string ComponentDesignator { get; set; }

    public static ComponentPadsData FromObject(System.Collections.Generic.List<DrawingBoardPad> pads, string designator)
    {
        return new ComponentPadsData
        {
            Pads = pads.Select(pad => DrawingBoardPadData.FromObject(pad)).ToArray(),
            ComponentDesignator = designator
        };
    }

    /// <summary>
    /// The designator is not part of the result; callers that need it read ComponentDesignator.
    /// </summary>
    public DrawingBoardPad[] ToObject()
    {
        return Pads.Select(pad => pad.ToObject()).ToArray();
    }
}
