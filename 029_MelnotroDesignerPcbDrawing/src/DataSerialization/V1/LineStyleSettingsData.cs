/*
 * Converts line style settings, meaning the thickness presets and dash pattern presets, between
 * runtime and data contract forms. Each preset goes through its own converter in order. Both
 * arrays must be non-null in either direction.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Linq;
using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract]
internal class LineStyleSettingsData
{
    [DataMember]
    public LineThicknessPresetData[] ThicknessPresets { get; set; }

    [DataMember]
    public LineDashPatternPresetData[] DashPatternPresets { get; set; }

    /// <summary>
    /// Arrays are copied into new arrays, so the data object does not share its arrays with obj.
    /// </summary>
    public static LineStyleSettingsData FromObject(LineStyleSettings obj)
    {
        var result = new LineStyleSettingsData
        {
            ThicknessPresets = obj.ThicknessPresets.Select(p => LineThicknessPresetData.FromObject(p)).ToArray(),

            DashPatternPresets = obj.DashPatternPresets.Select(p => LineDashPatternPresetData.FromObject(p)).ToArray()
        };

        return result;
    }

    public LineStyleSettings ToObject()
    {
        var result = new LineStyleSettings
        {
            ThicknessPresets = ThicknessPresets.Select(p => p.ToObject()).ToArray(),
            DashPatternPresets = DashPatternPresets.Select(p => p.ToObject()).ToArray()
        };

        return result;
    }
}
