namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using Melnotro.Designer.PcbDrawing.Contracts;
    using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;

    [DataContract(Name = "Note")]
    class NoteDocumentItemData : ElementCollectionDocumentItemData
    {
        #region Serialized Properties

        /// <summary>
        /// Saved from the note's Location and restored into it.
        /// </summary>
        [DataMember]
        public PointData StartPoint { get; set; }

        /// <summary>
        /// Obsolete
        /// </summary>
        [ObsoleteV16]
        [DataMember]
        public FontStyleData TitleFont { get; set; }

        [DataMember]
        public double Width { get; set; }

        [DataMember]
        public double VerticalSpacing { get; set; }

        [DataMember]
        public double HorizontalSpacing { get; set; }

        /// <summary>
        /// Obsolete.
        /// Serialized to title element.
        /// </summary>
        [ObsoleteV16]
        [DataMember]
        public string Title { get; set; }

        /// <summary>
        /// Obsolete.
        /// Serialized to title element.
        /// </summary>
        [ObsoleteV16]
        [DataMember]
        public bool TitleVisible { get; set; }

        /// <summary>
        /// Obsolete.
        /// Serialized to title element.
        /// </summary>
        [ObsoleteV16]
        [DataMember]
        public int TitleFontStyleId { get; set; }

        [DataMember]
        public int ElementFontStyleId { get; set; }

        [DataMember]
        public NoteElementItemData[] Elements { get; set; }

        /// <summary>
        /// Obsolete.
        /// Serialized to title element.
        /// </summary>
        [ObsoleteV16]
        [DataMember]
        public bool UseDocumentFontForTitle { get; set; }

        [DataMember]
        public bool UseDocumentFontForElements { get; set; }

        /// <summary>
        /// Obsolete.
        /// Serialized to title element.
        /// </summary>
        [ObsoleteV16]
        [DataMember]
        public ColorData TitleTextColor { get; set; }

        [DataMember]
        public ColorData ElementTextColor { get; set; }
        #endregion

        public static NoteDocumentItemData FromObject(NoteDocumentItem obj, IFillDataEnvironment environment)
        {
            var result = new NoteDocumentItemData
                         {
                             StartPoint = PointData.FromObject(obj.Location),
                             Width = obj.Width,
                             VerticalSpacing = obj.VerticalSpacing,
                             HorizontalSpacing = obj.HorizontalSpacing,
                             ElementTextColor = ColorData.FromObject(obj.ElementTextColor),
                             UseDocumentFontForElements = obj.UseDocumentFontForElements
                         };
            // The elements are converted in order with Select. This code expects obj.Elements to
            // be non-null, while ToObject also accepts a missing array.
            result.Elements = obj.Elements.Select(x => NoteElementItemData.FromObject(x)).ToArray();

            result.ElementFontStyleId = environment.GetResourceId(obj.ElementFont);

#pragma warning disable CS0612 // Type or member is obsolete
            // The title fields are still written on save, so the title fallback in ToObject can
            // rebuild the same title. obj.Title must not be null here.
            result.Title = obj.Title.Title;
            result.TitleVisible = obj.Title.IsShow;
            result.UseDocumentFontForTitle = obj.Title.UseDocumentFont;
            result.TitleFontStyleId = environment.GetResourceId(obj.Title.FontStyle);
            result.TitleTextColor = obj.Title.TextColor.ToData();
#pragma warning restore CS0612 // Type or member is obsolete

            FillData(result, obj, environment);

            return result;
        }

        public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
        {
            // A missing ElementTextColor falls back to black.
            var result = new NoteDocumentItem(Id)
                         {
                             Location = StartPoint.ToObject(),
                             Width = Width,
                             VerticalSpacing = VerticalSpacing,
                             HorizontalSpacing = HorizontalSpacing,
                             ElementTextColor = ElementTextColor == null ? System.Windows.Media.Colors.Black : ElementTextColor.ToObject(),
                             UseDocumentFontForElements = UseDocumentFontForElements
                         };

            if (Elements != null)
            {
                foreach (var element in Elements) result.Elements.Add(element.ToObject());
            }

            // The element font is set only when the id is known to the environment. Otherwise the
            // note keeps the font it was constructed with.
            if (environment.ContainsFontStyle(ElementFontStyleId))
            {
                result.ElementFont = environment.GetFontStyle(ElementFontStyleId);
            }

            FillObject(result, environment);

            // This check runs after FillObject, so a title that the base fill step has already
            // supplied wins. Only when none exists is a new element named "Title" made from the
            // flat fields.
            if (result.Title == null)
            {
                var title = new LinkedTextElementItem("Title")
                            {
                                IsShow = TitleVisible,
                                Title = Title,
#pragma warning disable CS0612 // Type or member is obsolete
                                UseDocumentFont = UseDocumentFontForTitle,
#pragma warning restore CS0612 // Type or member is obsolete
                            };
                // An unknown font id or a missing color leaves the new title's own defaults in
                // place.
                if (environment.FontStyleProvider.Contains(TitleFontStyleId))
                {
#pragma warning disable CS0612 // Type or member is obsolete
                    title.FontStyle = environment.FontStyleProvider.GetResource(TitleFontStyleId);
#pragma warning restore CS0612 // Type or member is obsolete
                }

                if (TitleTextColor != null)
                {
#pragma warning disable CS0612 // Type or member is obsolete
                    title.TextColor = TitleTextColor.ToObject();
#pragma warning restore CS0612 // Type or member is obsolete
                }

                result.AddChild(title);
            }


            return result;
        }
    }
}
