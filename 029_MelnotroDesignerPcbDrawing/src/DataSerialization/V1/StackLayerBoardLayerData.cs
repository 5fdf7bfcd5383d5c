/*
 * Converts BoardLayer to StackLayerBoardLayerData and back for storage inside layer stack data.
 * ToData copies every layer property, storing enums as ints and the goal type twice, once through
 * ToData and once through ToDataV2. ToObject passes the core values to the BoardLayer constructor
 * and sets the rest through an initializer. It fills gaps from older data: a missing IdInBoard
 * takes Id, a missing Key becomes Id as text, and GoalTypeV2 is resolved together with the
 * converted GoalType.
 */
using System.Runtime.Serialization;

using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class StackLayerBoardLayerDataExtensions
    {
        public static StackLayerBoardLayerData? ToData(this BoardLayer obj)
        {
            // LayerType and DielectricType are cast to int, so the stored number is the enum's
            // underlying value. Renumbering those enum members would change what saved data means.
            var ret = new StackLayerBoardLayerData
            {
                Key = obj.Key,
                Id = obj.Id,
                IdInBoard =  obj.IdInBoard,
                Name = obj.Name,
                Thickness = obj.Thickness,
                Material = obj.Material,
                Color = ColorData.FromObject(obj.Color),
                LayerType = (int) obj.LayerType,
                GoalType = obj.GoalType.ToData(),
                GoalTypeV2 = obj.GoalType.ToDataV2(),
                DielectricType = (int) obj.DielectricType,
                GerberExtension = obj.GerberExtension,
                ZTop = obj.ZTop,
                ZBottom = obj.ZBottom,
                Df = obj.Df,
                Dk = obj.Dk,
                Comment = obj.Comment,
                Description = obj.Description,
                Frequency = obj.Frequency,
                GlassTransTemp = obj.GlassTransTemp,
                Manufacturer = obj.Manufacturer,
                Note = obj.Note,
                Process = obj.Process,
                Weight = obj.Weight,
                Constructions = obj.Constructions,
                Solid = obj.Solid,
                Resin = obj.Resin,
                ElectricalLayerNumber = obj.ElectricalLayerNumber
            };
            return ret;
        }

        public static BoardLayer? ToObject(this StackLayerBoardLayerData data)
        {
            // IdInBoard falls back to Id. For example, Id 5 with no IdInBoard stored gives both
            // values as 5.
            return new BoardLayer(data.Id, data.IdInBoard ?? data.Id, data.Name, data.Color.ToObject(), data.GoalTypeV2.ToObject(data.GoalType.ToObject()), 
                data.Thickness, data.Material, (LayerType) data.LayerType, (DielectricType) data.DielectricType, data.GerberExtension)
            {
                // A null or empty Key becomes the Id as text. For example, Id 7 gives Key "7".
                Key = string.IsNullOrEmpty(data.Key) ? data.Id.ToString() : data.Key,
                ZTop = data.ZTop,
                ZBottom = data.ZBottom,
                Df = data.Df,
                Dk = data.Dk,
                Comment = data.Comment,
                Description = data.Description,
                Frequency = data.Frequency,
                GlassTransTemp = data.GlassTransTemp,
                Manufacturer = data.Manufacturer,
                Note = data.Note,
                Process = data.Process,
                Weight = data.Weight,
                Constructions = data.Constructions,
                Solid = data.Solid,
                Resin = data.Resin,
                ElectricalLayerNumber = data.ElectricalLayerNumber
            };
        }
    }
    
    [DataContract(Name = nameof(StackLayerBoardLayerData))]
    internal class StackLayerBoardLayerData
    {

        [DataMember]
        public int Id { get; set; }

        /// <summary>
        /// Nullable so that data without this member can be detected and replaced with Id.
        /// </summary>
        [DataMember]
        public int? IdInBoard { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public double Thickness { get; set; }

        [DataMember]
        public string Material { get; set; }

        [DataMember]
        public ColorData Color { get; set; }

        [DataMember]
        public int LayerType { get; set; }

        /// <summary>
        /// Still written and read; ToObject converts it and passes it to GoalTypeV2.ToObject.
        /// </summary>
        [DataMember]
        [ObsoleteV19]
        public GoalTypeData GoalType { get; set; }

        /// <summary>
        /// Nullable so that data lacking it can be told apart from a stored goal type.
        /// </summary>
        [DataMember]
        public int? GoalTypeV2 { get; set; }

        [DataMember]
        public int DielectricType { get; set; }

        [DataMember]
        public string GerberExtension { get; set; }

        [DataMember]
        public double ZTop { get; set; }

        [DataMember]
        public double ZBottom { get; set; }

        [DataMember]
        public double Df { get; set; }

        [DataMember]
        public double Dk { get; set; }

        [DataMember]
        public string Process { get; set; }

        [DataMember]
        public string Manufacturer { get; set; }

        [DataMember]
        public string Frequency { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string GlassTransTemp { get; set; }

        [DataMember]
        public string Comment { get; set; }

        [DataMember]
        public string Note { get; set; }

        [DataMember]
        public string Weight { get; set; }

        [DataMember]
        public string Constructions { get; set; }

        [DataMember]
        public string Solid { get; set; }

        [DataMember]
        public string Resin { get; set; }

        /// <summary>
        /// When this is empty, ToObject derives the key from Id.
        /// </summary>
        [DataMember]
        public string Key { get; set; }

        [DataMember]
        public int ElectricalLayerNumber { get; set; }
    }
}
