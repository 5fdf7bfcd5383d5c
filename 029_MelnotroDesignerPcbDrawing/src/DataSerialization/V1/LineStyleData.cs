/*
 * Maps a LineStyle to a data-contract record and back, copying thickness, color, both preset ids
 * and the dash pattern. A null dash pattern stands for a solid stroke in both directions. Id is
 * set from the caller on write and is not read back.
 */
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    internal class LineStyleData
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public double Thickness { get; set; }

        [DataMember]
        public double[]? DashPattern { get; set; }

        [DataMember]
        public ColorData Color { get; set; } = null!;

        [DataMember]
        public int? ThicknessPresetId { get; set; }

        [DataMember]
        public int? DashPatternPresetId { get; set; }

        public static LineStyleData FromObject(LineStyle obj, int id)
        {
            return new LineStyleData()
            {
                Id = id,
                Thickness = obj.Thickness,
                Color = ColorData.FromObject(obj.Color),
                ThicknessPresetId = obj.ThicknessPresetId,
                DashPatternPresetId = obj.DashPatternPresetId,
                DashPattern = obj.DashPattern == null
                    ? null // Solid stroke
                    : obj.DashPattern.ToArray(), // Dash pattern of some sort
            };
        }

        public LineStyle ToObject()
        {
            return new LineStyle()
            {
                Thickness = Thickness,
                Color = Color.ToObject(),
                DashPattern = DashPattern == null
                    ? null // Solid stroke
                    : DashPattern.ToArray(), // Dash pattern of some sort
                ThicknessPresetId = ThicknessPresetId,
                DashPatternPresetId = DashPatternPresetId,
            };
        }
    }
}
