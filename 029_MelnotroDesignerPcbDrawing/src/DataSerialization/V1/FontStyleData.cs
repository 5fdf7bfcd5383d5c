/*
 * Maps a FontStyle to a data-contract record and back. The decorations are stored both in the
 * legacy flags field and as DecorationsV2, and reading passes the converted legacy flags into the
 * DecorationsV2 conversion. Id comes from the caller on write and is not read back.
 */
using System;
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    internal class FontStyleData
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public double Size { get; set; }

        [DataMember]
        public string? FamilyName { get; set; }

        [DataMember]
        [ObsoleteV19]
        public FontDecorationFlagsData Decorations { get; set; }

        [DataMember]
        public int? DecorationsV2 { get; set; }

        public static FontStyleData FromObject(FontStyle obj, int id)
        {
            return new FontStyleData()
            {
                Id = id,
                Size = obj.Size,
                FamilyName = obj.FamilyName,

                Decorations = FontDecorationFlagsDataConverter.FromObject(obj.Decorations),
                DecorationsV2 = obj.Decorations.ToDataV2(),
            };
        }

        public FontStyle ToObject()
        {
            return new FontStyle()
            {
                Size = Math.Max(Size, 0.5), // No font size below 0.5
                FamilyName = FamilyName,
                Decorations = DecorationsV2.ToObject(FontDecorationFlagsDataConverter.ToObject(Decorations)),
            };
        }
    }
}
