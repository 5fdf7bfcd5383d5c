/*
 * Maps a FillStyle to a data-contract record and back. FromObject copies the style's numbers and
 * colors and tags the record with an id supplied by the caller. It writes the pattern twice, once
 * as the legacy Pattern and once as PatternV2, so readers of either field find a value. ToObject
 * rebuilds the style from these fields but never reads Id.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    /// <summary>
    /// The contract name is FillStyle, so serialized data carries the domain type's name rather
    /// than FillStyleData.
    /// </summary>
    [DataContract(Name = nameof(FillStyle))]
    [KnownType(typeof(FillStyleData))]
    internal class FillStyleData
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        [ObsoleteV19]
        public FillPatternData? Pattern { get; set; }

        [DataMember]
        public int? PatternV2 { get; set; }

        [DataMember]
        public double HatchSpacingScale { get; set; }

        [DataMember]
        public double HatchLineThickness { get; set; }

        [DataMember]
        public double Rotation { get; set; }

        [DataMember]
        public ColorData Color { get; set; } = null!;

        [DataMember]
        public ColorData? HatchBackColor { get; set; } = null!;

        public static FillStyleData FromObject(FillStyle obj, int id)
        {
            return new FillStyleData()
            {
                Id = id,
                Rotation = obj.Rotation,
                HatchLineThickness = obj.HatchLineThickness,
                HatchSpacingScale = obj.HatchSpacingScale,
                Color = ColorData.FromObject(obj.Color),
                HatchBackColor = ColorData.FromObject(obj.HatchBackColor),

                Pattern = FillPatternDataConverter.FromObject(obj.Pattern),
                PatternV2 = obj.Pattern.ToDataV2(),
            };
        }

        public FillStyle ToObject()
        {
            return new FillStyle
            {
                Rotation = Rotation,
                HatchLineThickness = HatchLineThickness,
                HatchSpacingScale = HatchSpacingScale,
                Color = Color.ToObject(),
                HatchBackColor = HatchBackColor?.ToObject() ?? System.Windows.Media.Colors.Transparent,
                Pattern = PatternV2.ToObject(FillPatternDataConverter.ToObject(Pattern ?? FillPatternData.Solid)),
            };
        }
    }
}
