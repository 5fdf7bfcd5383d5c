/*
 * Maps a board hole between its domain form and the V1 "Hole" contract, and can also build a
 * layer-stack hole straight from the stored data. Enum-valued members are stored as plain integers
 * by cast and cast back on load, so a stored number keeps its meaning only while the enum member
 * keeps that number. The hole type is written twice, as an attributed legacy member and as a
 * nullable V2 integer. Both read paths hand the V2 value to Extensions.ToObject with the converted
 * legacy value as the fallback. In each direction, the geometry items and the center point go
 * through their own data types.
 */
using System.Linq;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract(Name = "Hole")]
    internal class DrawingBoardHoleData
    {
        [DataMember]
        public BoardPrimitiveGeometryItemData[] Geometry { get; set; }

        /// <summary>
        /// Filled on every save next to HoleTypeV2. On load it is used only as the fallback
        /// argument.
        /// </summary>
        [DataMember]
        [ObsoleteV19]
        public DrawingBoardHoleTypeData HoleType { get; set; }

        [DataMember]
        public int? HoleTypeV2 { get; set; }

        [DataMember]
        public string PrimitiveName { get; set; }

        [DataMember]
        public PointData CenterPoint { get; set; }

        [DataMember]
        public string Designator { get; set; }

        [DataMember]
        public double Rotation { get; set; }

        [DataMember]
        public double HoleSize { get; set; }

        [DataMember]
        public double PlusTolerance { get; set; }

        [DataMember]
        public double MinusTolerance { get; set; }

        /// <summary>
        /// StateHoleType, TopShape, BottomShape, TopLayer and BottomLayer hold the raw integer
        /// values of PCB.TExtendedHoleType, PCB.TShape and LayerType. A number with no named enum
        /// member still casts and loads as that numeric value.
        /// </summary>
        [DataMember]
        public int StateHoleType { get; set; }

        [DataMember]
        public double Lenght { get; set; }

        [DataMember]
        public bool Plated { get; set; }

        [DataMember]
        public int TopShape { get; set; }

        [DataMember]
        public int BottomShape { get; set; }

        /// <summary>
        /// Raw LayerType numbers. ToObject casts them back to LayerType, while
        /// ToLayerStackBoardHole turns them into ids through the caller's function.
        /// </summary>
        [DataMember]
        public int TopLayer { get; set; }

        [DataMember]
        public int BottomLayer { get; set; }

        /// <summary>
        /// The layer names are stored as text beside the numeric layers and are copied unchanged in
        /// every direction.
        /// </summary>
        [DataMember]
        public string TopLayerName { get; set; }

        [DataMember]
        public string BottomLayerName { get; set; }

        [DataMember]
        public string Template { get; set; }

        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Nullable, so an absent code stays null; ToLayerStackBoardHole passes it through
        /// unchanged.
        /// </summary>
        [DataMember]
        public int? PreferredDrillSymbolCode { get; set; }

        public static DrawingBoardHoleData FromObject(DrawingBoardHole obj)
        {
            // Each geometry item is converted separately and the result is materialized with
            // ToArray. The data therefore holds its own array rather than a lazy view over the
            // domain collection.
            return new DrawingBoardHoleData
            {
                Designator = obj.Designator,
                CenterPoint = PointData.FromObject(obj.CenterPoint),
                Geometry = obj.Geometry.Select(x => BoardPrimitiveGeometryItemData.FromObject(x)).ToArray(),
                HoleType = DrawingBoardHoleTypeDataConverter.FromObject(obj.HoleType),
                HoleTypeV2 = obj.HoleType.ToDataV2(),
                Rotation = obj.Rotation,
                HoleSize = obj.HoleSize,
                PlusTolerance = obj.PlusTolerance,
                MinusTolerance = obj.MinusTolerance,
                StateHoleType = (int) obj.StateHoleType,
                Lenght = obj.Lenght,
                Plated = obj.Plated,
                TopShape = (int) obj.TopShape,
                BottomShape = (int) obj.BottomShape,
                TopLayer = (int) obj.TopLayer,
                BottomLayer = (int) obj.BottomLayer,
                TopLayerName = obj.TopLayerName,
                BottomLayerName = obj.BottomLayerName,
                Template = obj.Template,
                Description = obj.Description,
            };
        }

        public DrawingBoardHole ToObject()
        {
            // Produces the plain DrawingBoardHole, which keeps TopLayer and BottomLayer as
            // LayerType values rather than layer ids.
            return new DrawingBoardHole
            {
                Designator = Designator,
                CenterPoint = CenterPoint.ToObject(),
                Geometry = Geometry.Select(x => x.ToObject()).ToArray(),
                HoleType = Extensions.ToObject(HoleTypeV2, DrawingBoardHoleTypeDataConverter.ToObject(HoleType)),
                Rotation = Rotation,
                HoleSize = HoleSize,
                PlusTolerance = PlusTolerance,
                MinusTolerance = MinusTolerance,
                StateHoleType = (PCB.TExtendedHoleType) StateHoleType,
                Lenght = Lenght,
                Plated = Plated,
                TopShape = (PCB.TShape) TopShape,
                BottomShape = (PCB.TShape) BottomShape,
                TopLayer = (LayerType) TopLayer,
                BottomLayer = (LayerType) BottomLayer,
                TopLayerName = TopLayerName,
                BottomLayerName = BottomLayerName,
                Template = Template,
                Description = Description
            };
        }

        /// <summary>
        /// Builds a layer-stack hole. Layer enums are mapped to ids by the caller's function. A
        /// tolerance counts as defined only when it is nonzero, so an explicit 0 reads as
        /// undefined. HoleType is taken from HoleTypeV2 when present, else from the old field.
        /// </summary>
        public LayerStackBoardHole ToLayerStackBoardHole(System.Func<LayerType, int> toLayerIdFunc)
        {
            // The result is always a root, non-backdrill hole: IsBackdrill is fixed to false and
            // Parent to null, whatever was stored. Layers go through the caller's function. For
            // example, a stored TopLayer of 1 is cast to (LayerType)1, and toLayerIdFunc decides
            // which id that becomes.
            return new LayerStackBoardHole
            {
                Designator = Designator,
                CenterPoint = CenterPoint.ToObject(),
                Geometry = Geometry.Select(x => x.ToObject()).ToArray(),
                HoleType = Extensions.ToObject(HoleTypeV2, DrawingBoardHoleTypeDataConverter.ToObject(HoleType)),
                Rotation = Rotation,
                HoleSize = HoleSize,
                PlusTolerance = PlusTolerance,
                PlusToleranceDefined = PlusTolerance != 0,
                MinusTolerance = MinusTolerance,
                MinusToleranceDefined = MinusTolerance != 0,
                StateHoleType = (PCB.TExtendedHoleType) StateHoleType,
                Lenght = Lenght,
                Plated = Plated,
                TopShape = (PCB.TShape) TopShape,
                BottomShape = (PCB.TShape) BottomShape,
                TopLayerId = toLayerIdFunc((LayerType) TopLayer),
                BottomLayerId = toLayerIdFunc((LayerType) BottomLayer),
                TopLayerName = TopLayerName,
                BottomLayerName = BottomLayerName,
                Template = Template,
                Description = Description,
                IsBackdrill = false,
                Parent = null,
                PreferredDrillSymbolCode = PreferredDrillSymbolCode,
            };
        }
    }
}
