/*
 * Copies a line thickness preset's name, Id, thickness and IsSystem flag one member at a time
 * between runtime and data contract forms. It does no conversion or validation, so a save and load
 * returns the same values.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract]
internal class LineThicknessPresetData
{
    [DataMember]
    public string Name { get; set; }

    [DataMember]
    public int Id { get; set; }

    [DataMember]
    public double Thickness { get; set; }

    [DataMember]
    public bool IsSystem { get; set; }

    public static LineThicknessPresetData FromObject(LineThicknessPreset obj)
    {
        var result = new LineThicknessPresetData
        {
            Name = obj.Name,
            Id = obj.Id,
            Thickness = obj.Thickness,
            IsSystem = obj.IsSystem
        };

        return result;
    }

    public LineThicknessPreset ToObject()
    {
        var result = new LineThicknessPreset
        {
            Name = Name,
            Id = Id,
            Thickness = Thickness,
            IsSystem = IsSystem
        };

        return result;
    }
}
