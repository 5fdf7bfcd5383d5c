/*
 * Maps a layer stack pattern entry to and from its stored form, which carries only the fill style.
 */
using System.Runtime.Serialization;

using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class PatternDataDataExtensions
    {
        /// <summary>
        /// The fill style is stored through FillStyleData.FromObject, with 0 as its second
        /// argument.
        /// </summary>
        public static PatternDataData ToData(this LayerStackLogic.PatternData obj)
        {
            return new PatternDataData
            {
                FillStyle = FillStyleData.FromObject(obj.FillStyle, 0),
            };
        }

        /// <summary>
        /// Builds a new PatternData from the converted fill style alone.
        /// </summary>
        public static LayerStackLogic.PatternData ToObj(this PatternDataData data)
        {
            return new LayerStackLogic.PatternData
            (
                data.FillStyle.ToObject()
            );
        }
    }

    [DataContract(Name = nameof(PatternDataData))]
    internal class PatternDataData
    {
        [DataMember]
        public FillStyleData FillStyle { get; set; }
    }
}
