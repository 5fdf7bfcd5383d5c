/*
 * Shared data contract for board views, which turns a BoardViewBase into serializable fields and
 * back. A derived class sets its own members, then calls FillData to write the shared ones. On
 * load, the derived class builds its view and calls FillObject, which restores the board
 * reference, geometry and alignment. Every missing field falls back to a fixed default, and a
 * title child is built only when the view has none.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Board;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    internal abstract class BoardViewBaseData : Melnotro.Designer.PcbDrawing.Implementation.Data.Serialization.V1.Document.Page.Item.Board.BoardSourceBaseData
    {
        [DataMember]
        public PointData Location { get; set; } = null!;

        /// <summary>
        /// Legacy rotation enum, marked ObsoleteV19 but still written by FillData, so streams keep
        /// both forms.
        /// </summary>
        [DataMember]
        [ObsoleteV19]
        public BoardViewRotationData Rotation { get; set; }

        [DataMember]
        public int? RotationV2 { get; set; }

        [DataMember]
        public ScaleData Scale { get; set; } = null!;

        [DataMember]
        public bool UseCustomScale { get; set; }

        /// <summary>
        /// The five title members are marked ObsoleteV16 but are still written and read. FillObject
        /// uses them only to build a title when the view has none.
        /// </summary>
        [DataMember]
        [ObsoleteV16]
        public ColorData? TitleColor { get; set; }

        [DataMember]
        public double CustomScale { get; set; }

        [DataMember]
        [ObsoleteV16]
        public string? Title { get; set; }

        [DataMember]
        [ObsoleteV16]
        public int TitleFontStyleId { get; set; }

        [DataMember]
        [ObsoleteV16]
        public bool ShowTitle { get; set; }

        [DataMember]
        [ObsoleteV16]
        public bool UseDocumentFontForTitle { get; set; }
        
        [DataMember]
        public int? HorizontalAlignment { get; set; }
        
        [DataMember]
        public int? VerticalAlignment { get; set; }
        
        [DataMember]
        public SizeData Size { get; set; } = null!;

        /// <summary>
        /// Static, so derived classes can call it from their own FromObject after setting their
        /// fields. The base item data is written first, then the view fields. Title values are
        /// copied from obj.Title, so that child must be non-null here.
        /// </summary>
        protected static void FillData(BoardViewBaseData data, BoardViewBase obj, IFillDataEnvironment environment)
        {
            ElementCollectionDocumentItemData.FillData(data, obj, environment);
            data.Location = PointData.FromObject(obj.Location);
            // Rotation is written twice, once as the legacy enum and once as the V2 int. This
            // keeps both kinds of reader supplied.
            data.Rotation = BoardViewRotationDataConverter.FromObject(obj.Rotation);
            data.RotationV2 = obj.Rotation.ToDataV2();
            data.Scale = ScaleData.FromObject(obj.Scale);
            data.UseCustomScale = obj.UseCustomScale;
            data.CustomScale = obj.CustomScale;
            data.Title = obj.Title.Title;
            data.ShowTitle = obj.Title.IsShow;
            data.UseDocumentFontForTitle = obj.Title.UseDocumentFont;
            // Only the font style's resource id goes into the stream. The style itself is resolved
            // through the environment when the document is loaded.
            data.TitleFontStyleId = environment.GetResourceId(obj.Title.FontStyle);
            data.TitleColor = obj.Title.TextColor.ToData();
            data.BoardSourceName = obj.BoardReference.SourceBoardName;
            data.Size = SizeData.FromObject(obj.Size);
            data.HorizontalAlignment = obj.HorizontalAlignment.ToDataV2();
            data.VerticalAlignment = obj.VerticalAlignment.ToDataV2();
        }

        /// <summary>
        /// obj must be a BoardViewBase, or the cast below throws InvalidCastException. Base fields
        /// are filled before the cast and the view fields.
        /// </summary>
        protected override void FillObject(DrawingDocumentItem obj, IFillObjectEnvironment environment)
        {
            base.FillObject(obj, environment);
            var boardView = (BoardViewBase)obj;
            // A null or empty source board name means the view follows the board of the document
            // being filled.
            boardView.BoardReference = !string.IsNullOrEmpty(BoardSourceName)
                ? new PcbBoardNameReference(BoardSourceName!)
                : environment.FillingDocument.BoardReference;
            boardView.Location = Location?.ToObject(false) ?? default;
            // RotationV2 is read with the converted legacy Rotation supplied as the fallback
            // value.
            boardView.Rotation = RotationV2.ToObject(BoardViewRotationDataConverter.ToObject(Rotation));
            // Missing scale becomes 1:1, and missing size becomes 0 by 0.
            boardView.Scale = Scale != null ? Scale.ToObject() : new Scale(1, 1);
            boardView.UseCustomScale = UseCustomScale;
            boardView.CustomScale = CustomScale;
            // Left and Bottom are passed as the fallbacks when the stored alignment is absent.
            boardView.HorizontalAlignment = HorizontalAlignment.ToObject(Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment.Left);
            boardView.VerticalAlignment = VerticalAlignment.ToObject(Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment.Bottom);
            boardView.Size = Size?.ToObject() ?? new System.Windows.Size(0, 0);
            // The title is built from the legacy fields only when no title child exists yet. This
            // avoids adding a second title.
            if (boardView.Title == null)
            {
                var title = new LinkedTextElementItem("Title")
                {
                    IsShow = ShowTitle,
                    Title = Title,
                    UseDocumentFont = UseDocumentFontForTitle
                };
                // If TitleFontStyleId is not a known resource, Arial at size 14 is used.
                if (environment.FontStyleProvider.Contains(TitleFontStyleId))
                    title.FontStyle = environment.FontStyleProvider.GetResource(TitleFontStyleId);
                else
                    title.FontStyle =
                        new Melnotro.Designer.PcbDrawing.Contracts.FontStyle("Arial", 14);
                // When TitleColor is null, the new title keeps its own default text color.
                if (TitleColor != null)
                    title.TextColor = TitleColor.ToObject();
                boardView.AddChild(title);
            }
        }
    }
}
