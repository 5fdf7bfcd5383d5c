/*
 * Stores a callout's targets as two parallel arrays, sources and anchors, where entries at equal
 * indexes belong together. FromObject maps a null model to null, and ToObject rebuilds the pairs
 * with a default symbol reference.
 */
using System.Linq;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract]
internal class CalloutTargetsData
{
    [DataMember]
    public CalloutSourceData[] Sources { get; set; }

    [DataMember]
    public SnapAnchorData[] Anchors { get; set; }

    public static CalloutTargetsData FromObject (CalloutTargets obj)
    {
        // Returning null here is what sends CalloutDocumentItemData.ToObject down its legacy
        // single-target path.
        if (obj == null)
            return null;

        return new CalloutTargetsData
        {
            Sources = obj.Sources.Select(x => CalloutSourceData.FromObject(x)).ToArray(),
            Anchors = obj.Anchors.Select(x => SnapAnchorData.FromObject(x)).ToArray()
        };
    }

    /// <param name="symbolRef">Default symbol reference for CalloutSources. Null if already has value</param>
    public CalloutTargets ToObject (double? symbolRef)
    {
        var data = new CalloutTargets();
        // The loop stops at the shorter array, so 3 sources and 2 anchors give 2 targets and the
        // extra source is dropped.
        for (var i = 0; i < Sources.Length && i < Anchors.Length; i++)
        {
            data.AddAnchor(Anchors[i].ToObject(), Sources[i].ToObject(symbolRef));
        }

        return data;
    }
}
