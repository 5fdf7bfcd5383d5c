/*
 * Serializes a text item: its rectangle, text, alignment, rotation, font, fill, clipping and
 * colour. Rotation is written both as an orthogonal value and as the exact double, and ToObject
 * takes the double when it is present. Font and fill styles are stored as environment resource
 * ids. On load, the font is set only when its id is known. The fill comes from its id for Version
 * 1 records and is transparent otherwise or when the id is unknown. FillObject applies the base
 * members last.
 */
using System.Runtime.Serialization;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract(Name = "Text")]
    internal class TextDocumentItemData : DrawingDocumentItemData
    {
        /// <summary>
        /// FromObject writes 1; a record lacking this member reads as 0 and loads with a
        /// transparent fill.
        /// </summary>
        [DataMember]
        public int Version { get; set; } = 0;

        [DataMember]
        public RectData Rect { get; set; }

        [DataMember]
        public string Text { get; set; }

        [DataMember]
        public bool UseDocumentFont { get; set; }

        [DataMember]
        public HorizontalAlignment HorizontalAlignment { get; set; }

        [DataMember]
        public VerticalAlignment VerticalAlignment { get; set; }

        /// <summary>
        /// Orthogonal approximation of the rotation from RotationHelper.GetOrthogonalRotation,
        /// still written alongside Rotation2.
        /// </summary>
        [ObsoleteV18]
        [DataMember]
        public OrthogonalRotation Rotation { get; set; }

        /// <summary>
        /// Exact rotation; when it is null, ToObject falls back to Rotation.GetViewRotationValue().
        /// </summary>
        [DataMember]
        public double? Rotation2 { get; set; }

        [DataMember]
        public int FontStyleId { get; set; }

        [DataMember]
        public int FillStyleId { get; set; }

        [DataMember]
        public bool ClipToBounds { get; set; }

        /// <summary>
        /// A null colour in the record loads as black text.
        /// </summary>
        [DataMember]
        public ColorData Color { get; set; }
        
        public static TextDocumentItemData FromObject(TextDocumentItem obj, IFillDataEnvironment environment)
        {
            var data = new TextDocumentItemData
            {
                Version = 1,
                Rect = RectData.FromObject(obj.Rect),
                Text = obj.Text,
                HorizontalAlignment = obj.HorizontalAlignment,
                VerticalAlignment = obj.VerticalAlignment,
                Rotation = RotationHelper.GetOrthogonalRotation(obj.Rotation),
                Rotation2 = obj.Rotation,
                UseDocumentFont = obj.UseDocumentFont,
                ClipToBounds = obj.ClipToBounds,
                Color = ColorData.FromObject(obj.Color),
                FontStyleId = environment.GetResourceId(obj.Font),
                FillStyleId = environment.GetResourceId(obj.FillStyle)
            };

            FillData(data, obj, environment);
            
            return data;
        }

        public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
        {
            var obj = new TextDocumentItem(Id)
            {
                Rect = Rect.ToObject(),
                Text = Text,
                HorizontalAlignment = HorizontalAlignment,
                VerticalAlignment = VerticalAlignment,
                Rotation = Rotation2 ?? Rotation.GetViewRotationValue(),
                UseDocumentFont = UseDocumentFont,
                ClipToBounds = ClipToBounds,
                Color = Color == null ? Colors.Black : Color.ToObject()
            };

            // An unknown font id leaves the font the item was constructed with.
            if (environment.ContainsFontStyle(FontStyleId))
            {
                obj.Font = environment.GetFontStyle(FontStyleId);
            }

            // Example: Version 0 with FillStyleId 5 still loads transparent; Version 1 loads the
            // style if the environment knows the id, otherwise transparent.
            if (Version >= 1)
            {
                if (environment.ContainsFillStyle(FillStyleId))
                {
                    obj.FillStyle = environment.GetFillStyle(FillStyleId);
                }
                else
                {
                    obj.FillStyle = new FillStyle() {Color = System.Windows.Media.Colors.Transparent};
                }
            }
            else
            {
                obj.FillStyle = new FillStyle() {Color = System.Windows.Media.Colors.Transparent};
            }
            
            // Base-class members are applied after the text-specific ones.
            FillObject(obj, environment);
            return obj;
        }
    }
}
