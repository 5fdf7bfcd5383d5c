/*
 * Converts a datum-feature item between its drawing-model object and a serializable data contract.
 * ToData copies the label, leader flag, free point, frame shift, target anchor and text color
 * directly. It stores the font, the two line styles and the arrow style only as integer resource
 * ids taken from the fill environment. ToObject rebuilds the item with the saved Id and resolves
 * each id through the matching provider: fonts through FontStyleProvider, both line styles through
 * LineStyleProvider and arrows through ArrowStyleProvider. Each direction finishes with the base
 * class fill step.
 */
namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    using System.Runtime.Serialization;
    using Melnotro.Designer.PcbDrawing.Contracts;

    [DataContract(Name = "DatumFeature")]
    class DatumFeatureItemData : DrawingDocumentItemData
    {
        #region Serialized Properties

        [DataMember]
        public PointData FreePoint { get; set; }

        [DataMember]
        public SnapAnchorData TargetAnchor { get; set; }

        [DataMember]
        public VectorData FrameShift { get; set; }

        [DataMember]
        public string Label { get; set; }

        [DataMember]
        public bool WithLeader { get; set; }

        /// <summary>
        /// The symbol and extension line styles are saved as separate ids, so they can refer to
        /// different styles, but both are resolved through the same line style provider on load.
        /// </summary>
        [DataMember]
        public int SymbolLineStyleId { get; set; }

        [DataMember]
        public int ExtensionLineStyleId { get; set; }

        [DataMember]
        public bool UseDocumentFontForText { get; set; }

        [DataMember]
        public ColorData TextColor { get; set; }

        [DataMember]
        public int FontStyleId { get; set; }

        [DataMember]
        public int ArrowStyleId { get; set; }

        #endregion

        /// <summary>
        /// It is named ToData, unlike the FromObject factories of the sibling types, so callers
        /// must use this name. It returns the base data type so the result can sit among other
        /// kinds of item data.
        /// </summary>
        public static DrawingDocumentItemData ToData(DatumFeatureDocumentItem item, IFillDataEnvironment environment)
        {
            var data = new DatumFeatureItemData
                       {
                           Label = item.Label,
                           WithLeader = item.WithLeader,
                           FreePoint = PointData.FromObject(item.FreePoint),
                           FrameShift = VectorData.FromObject(item.FrameShift),
                           TargetAnchor = SnapAnchorData.FromObject(item.TargetAnchor),
                           UseDocumentFontForText = item.UseDocumentFontForText,
                           TextColor = ColorData.FromObject(item.TextColor),
                           FontStyleId = environment.GetResourceId(item.Font),
                           SymbolLineStyleId = environment.GetResourceId(item.SymbolLineStyle),
                           ExtensionLineStyleId = environment.GetResourceId(item.ExtensionLineStyle),
                           ArrowStyleId = environment.GetResourceId(item.ArrowStyle)
                       };

            FillData(data, item, environment);

            return data;
        }

        public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
        {
            // The Id from the base data is passed to the constructor, so a loaded item keeps the
            // identity it was saved with.
            var result = new DatumFeatureDocumentItem(Id)
                         {
                             Label = Label,
                             WithLeader = WithLeader,

                             FreePoint = FreePoint.ToObject(),
                             TargetAnchor = SnapAnchorData.ToObject(TargetAnchor),
                             FrameShift = FrameShift.ToObject(),
                             UseDocumentFontForText = UseDocumentFontForText,
                             TextColor = TextColor.ToObject(),
                             Font = environment.FontStyleProvider.GetResource(FontStyleId),
                             SymbolLineStyle = environment.LineStyleProvider.GetResource(SymbolLineStyleId),
                             ExtensionLineStyle = environment.LineStyleProvider.GetResource(ExtensionLineStyleId),
                             ArrowStyle = environment.ArrowStyleProvider.GetResource(ArrowStyleId)
                         };

            FillObject(result, environment);

            return result;
        }
    }
}
