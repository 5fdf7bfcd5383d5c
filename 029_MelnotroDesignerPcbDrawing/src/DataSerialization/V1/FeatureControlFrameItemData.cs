/*
 * Saves and loads a feature control frame item together with its table of rows. FromObject copies
 * the symbols, leader settings, geometry and text color, turns the font and styles into integer
 * ids, and converts each row with FeatureControlFrameRowData.FromObject. ToObject builds the item
 * first. It then rebuilds each row with the new item as its parent, adds it to the item's Rows
 * collection, and only after that runs the base FillObject step.
 */
namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    using System.Linq;
    using System.Runtime.Serialization;
    using Melnotro.Designer.PcbDrawing.Contracts;

    [DataContract(Name = "FeatureControlFrame")]
    class FeatureControlFrameItemData : DrawingDocumentItemData
    {
        #region Serialized Properties

        [DataMember]
        public PointData FreePoint { get; set; }

        [DataMember]
        public SnapAnchorData TargetAnchor { get; set; }

        [DataMember]
        public VectorData FrameShift { get; set; }

        [DataMember]
        public ControlFrameSymbol Symbol { get; set; }

        [DataMember]
        public ControlFrameAdditionalSymbol AdditionalSymbol { get; set; }

        [DataMember]
        public LeaderDisplayMode LeaderDisplayMode { get; set; }

        [DataMember]
        public double ElbowLength { get; set; }

        [DataMember]
        public bool CompositeFeature { get; set; }

        [DataMember]
        public string Label { get; set; }

        [DataMember]
        public bool WithLeader { get; set; }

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

        /// <summary>
        /// The rows are stored as an array in their original order. The array is null when the
        /// source item had no row collection, and a null array yields no rows on load.
        /// </summary>
        [DataMember]
        public FeatureControlFrameRowData[] Rows { get; set; }
        #endregion
        /// <summary>
        /// Unlike the other item converters here, resource ids come from dedicated id providers on
        /// the environment (FontStyleIdProvider, LineStyleIdProvider and ArrowStyleIdProvider)
        /// rather than from environment.GetResourceId. Select keeps the row order, so the rows read
        /// back in the order they were saved.
        /// </summary>
        public static DrawingDocumentItemData FromObject(FeatureControlFrameDocumentItem item, IFillDataEnvironment environment)
        {
            var data = new FeatureControlFrameItemData
                       {
                           Symbol = item.Symbol,
                           AdditionalSymbol = item.AdditionalSymbol,
                           CompositeFeature = item.CompositeFeature,
                           LeaderDisplayMode = item.LeaderDisplayMode,
                           ElbowLength = item.ElbowLength,
                           FreePoint = PointData.FromObject(item.FreePoint),
                           TargetAnchor = SnapAnchorData.FromObject(item.TargetAnchor),
                           FrameShift = VectorData.FromObject(item.FrameShift),
                           UseDocumentFontForText = item.UseDocumentFontForText,
                           TextColor = ColorData.FromObject(item.TextColor),
                           FontStyleId = environment.FontStyleIdProvider.GetResourceId(item.Font),
                           SymbolLineStyleId = environment.LineStyleIdProvider.GetResourceId(item.SymbolLineStyle),
                           ExtensionLineStyleId = environment.LineStyleIdProvider.GetResourceId(item.ExtensionLineStyle),
                           ArrowStyleId = environment.ArrowStyleIdProvider.GetResourceId(item.ArrowStyle),
                           Rows = item.Rows?.Select(FeatureControlFrameRowData.FromObject).ToArray()
                       };

            FillData(data, item, environment);

            return data;
        }

        public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
        {
            // Symbol, AdditionalSymbol and LeaderDisplayMode are stored as their enum types, so
            // the data contract serializer writes them by member name and they round-trip
            // unchanged.
            var result = new FeatureControlFrameDocumentItem(Id)
                         {
                             Symbol = Symbol,
                             AdditionalSymbol = AdditionalSymbol,
                             CompositeFeature = CompositeFeature,
                             LeaderDisplayMode = LeaderDisplayMode,
                             ElbowLength = ElbowLength,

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
            // Each row needs the finished item as its parent, so rows are attached after
            // construction rather than inside the initializer. A null Rows array leaves the item's
            // collection as its constructor made it.
            if (Rows != null)
            {
                foreach (var row in Rows) result.Rows.Add(row.ToObject(result));
            }

            // The base fill of the shared members comes last, after the rows are in place.
            FillObject(result, environment);

            return result;
        }
    }
}
