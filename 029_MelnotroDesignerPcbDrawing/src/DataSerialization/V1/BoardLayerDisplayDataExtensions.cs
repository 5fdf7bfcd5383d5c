/*
 * Converts between BoardLayerDisplay and BoardLayerDisplayData in both directions, and hands the
 * colour to the ColorData extensions.
 */
using Melnotro.Designer.PcbDrawing.Contracts;


namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class BoardLayerDisplayDataExtensions
    {
        public static BoardLayerDisplayData ToData(this BoardLayerDisplay obj)
            => new BoardLayerDisplayData()
            {
                V7LayerId = obj.V7LayerId,
                Visible = obj.Visible,
                Color = obj.Color.ToData(),
            };

        /// <summary>
        /// The layer id goes through the BoardLayerDisplay constructor rather than the initializer;
        /// visibility and colour are set afterwards.
        /// </summary>
        public static BoardLayerDisplay ToObject(this BoardLayerDisplayData data)
            => new BoardLayerDisplay(data.V7LayerId)
            {
                Visible = data.Visible,
                Color = data.Color.ToObject(),
            };
    }
}
