/*
 * Converts a board fabrication view between its in-memory object and a data-contract record, in
 * both directions. FromObject stores each enum setting twice: once through the typed converters
 * into the fields marked ObsoleteV19, and once as a nullable int V2 value. ToObject passes the V2
 * value to Extensions.ToObject, with the older field's converted value as the alternative. Line
 * styles are stored as resource ids and resolved only when the provider holds them. The base
 * class's FillData and FillObject run last in each direction and handle the shared view fields.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Linq;
using System.Collections.Generic;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1 {
    [DataContract]
    internal class BoardFabricationViewData : BoardViewBaseData {
        /// <summary>
        /// Layer reference in the older numbering; ToObject uses it to rebuild LayerV7Id when that
        /// field reads back as 0.
        /// </summary>
        [DataMember]
        public int LayerV6Id { get; set; }

        [DataMember]
        public uint LayerV7Id { get; set; }

        /// <summary>
        /// Still written on save alongside ViewSideV2, so the record carries both the older and the
        /// V2 form of the side.
        /// </summary>
        [DataMember]
        [ObsoleteV19]
        public BoardFabricationViewSideData ViewSide { get; set; }

        [DataMember]
        public int? ViewSideV2 { get; set; }

        [DataMember]
        [ObsoleteV19]
        public BoardFabricationViewDrawingModeData DrawingMode { get; set; }

        [DataMember]
        public int? DrawingModeV2 { get; set; }

        [DataMember]
        [ObsoleteV19]
        public BoardFabricationViewPolygonFillModeData PolygonFillMode { get; set; }

        [DataMember]
        public int? PolygonFillModeV2 { get; set; }

        [DataMember]
        public int BoardShapeLineStyleId { get; set; }

        [DataMember]
        public int SimplifiedDrawingLineStyleId { get; set; }

        [DataMember]
        public ColorData FullDrawingColor { get; set; }

        [DataMember]
        public bool ShowOutOfBoardCopper { get; set; }

        [DataMember]
        public BoardLayerDisplayData[] ShowedLayers { get; set; }

        /// <summary>
        /// Enum stored as a nullable int; ToObject falls back to WithOverrideColor when it cannot
        /// be mapped.
        /// </summary>
        [DataMember]
        public int? BondWiresDisplayMode { get; set; }

        [DataMember]
        public bool UseDefaultLayerColor { get; set; }

        [DataMember]
        public ColorData DefaultLayerColor { get; set; }

        /// <summary>
        /// Line style objects become ids through the environment's id provider, and the shown
        /// layers are copied one by one into a new array.
        /// </summary>
        public static BoardFabricationViewData FromObject(BoardFabricationView obj, IFillDataEnvironment environment) {
            var data = new BoardFabricationViewData() {
                ViewSide = BoardFabricationViewSideDataConverter.FromObject(obj.ViewSide),
                ViewSideV2 = obj.ViewSide.ToDataV2(),
                DrawingMode = BoardFabricationViewDrawingModeDataConverter.FromObject(obj.DrawingMode),
                DrawingModeV2 = obj.DrawingMode.ToDataV2(),
                PolygonFillMode = BoardFabricationViewPolygonFillModeDataConverter.FromObject(obj.PolygonFillMode),
                PolygonFillModeV2 = obj.PolygonFillMode.ToDataV2(),
                LayerV6Id = obj.LayerV6Id,
                LayerV7Id = obj.LayerV7Id,
                ShowOutOfBoardCopper = obj.ShowOutOfBoardCopper,
                FullDrawingColor = ColorData.FromObject(obj.FullDrawingColor),
                BoardShapeLineStyleId = environment.LineStyleIdProvider.GetResourceId(obj.BoardShapeLineStyle),
                SimplifiedDrawingLineStyleId = environment.LineStyleIdProvider.GetResourceId(obj.SimplifiedDrawingLineStyle),
                ShowedLayers = obj.ShowedLayers.Select(s => s.ToData()).ToArray(),
                UseDefaultLayerColor = obj.UseDefaultLayerColor,
                DefaultLayerColor = obj.DefaultLayerColor.ToData(),
                BondWiresDisplayMode = obj.BondWiresDisplayMode.ToDataV2()
            };

            // Runs after the initializer has already written the V2 value, so ShowLayerColor is
            // never saved from this path; it is stored as WithOverrideColor instead.
            if (obj.BondWiresDisplayMode == Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.Assembly.BondWiresDisplayMode.ShowLayerColor) {
                data.BondWiresDisplayMode = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.Assembly.BondWiresDisplayMode.WithOverrideColor.ToDataV2();
            }

            FillData(data, obj, environment);
            return data;
        }

        /// <summary>
        /// The order matters here: line styles, the mode remapping and the V7 id must be settled
        /// before the default layer list is built from LayerV7Id.
        /// </summary>
        public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment) {
            // A missing DefaultLayerColor reads back as black, not as null.
            var obj = new BoardFabricationView(Id) {
                ViewSide = Extensions.ToObject(ViewSideV2, BoardFabricationViewSideDataConverter.ToObject(ViewSide)),
                DrawingMode = Extensions.ToObject(DrawingModeV2, BoardFabricationViewDrawingModeDataConverter.ToObject(DrawingMode)),
                PolygonFillMode = Extensions.ToObject(PolygonFillModeV2, BoardFabricationViewPolygonFillModeDataConverter.ToObject(PolygonFillMode)),
                LayerV6Id = LayerV6Id,
                LayerV7Id = LayerV7Id,
                ShowOutOfBoardCopper = ShowOutOfBoardCopper,
                FullDrawingColor = FullDrawingColor.ToObject(),
                DefaultLayerColor = DefaultLayerColor?.ToObject() ?? System.Windows.Media.Colors.Black,
                UseDefaultLayerColor = UseDefaultLayerColor,
                BondWiresDisplayMode = Extensions.ToObject(BondWiresDisplayMode, Interfaces.Data.Document.Board.Assembly.BondWiresDisplayMode.WithOverrideColor)
            };

            // When the id is unknown to the provider, the object keeps whatever line style its
            // constructor gave it, and no error is raised.
            if (environment.LineStyleProvider.Contains(BoardShapeLineStyleId)) {
                obj.BoardShapeLineStyle = environment.LineStyleProvider.GetResource(BoardShapeLineStyleId);
            }

            if (environment.LineStyleProvider.Contains(SimplifiedDrawingLineStyleId)) {
                obj.SimplifiedDrawingLineStyle = environment.LineStyleProvider.GetResource(SimplifiedDrawingLineStyleId);
            }

            if (obj.BondWiresDisplayMode == Interfaces.Data.Document.Board.Assembly.BondWiresDisplayMode.ShowLayerColor) {
                obj.BondWiresDisplayMode = Interfaces.Data.Document.Board.Assembly.BondWiresDisplayMode.WithOverrideColor;
            }

            // 0 means the record holds no V7 id, so one is derived from the V6 id through
            // PCB.V7_Layer.
            if (obj.LayerV7Id == 0) {
                obj.LayerV7Id = new PCB.V7_Layer((PCB.TV6_Layer)obj.LayerV6Id).ID;
            }

            // With no saved layer list, the view shows a single visible black entry for LayerV7Id,
            // which is why the V7 id must be fixed first.
            obj.ShowedLayers = ShowedLayers != null ?
                            ShowedLayers.Select(s => s.ToObject()).ToList() :
                            new List<BoardLayerDisplay>() { new BoardLayerDisplay(obj.LayerV7Id) { Color = System.Windows.Media.Colors.Black, Visible = true } };

            // Together with the remap above, this settles what a load yields. With the option on,
            // ShowLayerColor and WithOverrideColor both load as WithOverrideColor. With it off,
            // both load as ShowLayerColor.
            if (!GlobalOptions.WireBondImprovements() &&obj.BondWiresDisplayMode == Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.Assembly.BondWiresDisplayMode.WithOverrideColor) {
                obj.BondWiresDisplayMode = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.Assembly.BondWiresDisplayMode.ShowLayerColor;
            }

            FillObject(obj, environment);
            return obj;
        }
    }
}
