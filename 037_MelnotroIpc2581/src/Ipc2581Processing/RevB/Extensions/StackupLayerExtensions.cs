/*
 * Maps a board layer to a stackup layer entry that refers to it by name, copies its thickness,
 * sets both tolerances to zero and stores the given sequence number.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    using Data;
    using PcbProcessing.Objects.BoardLayers;

    public static class StackupLayerExtensions
    {
        public static StackupLayerType ToStackupLayerType(this IBoardLayer boardLayer, int sequence)
        {
            return new StackupLayerType
            {
                LayerOrGroupRef = boardLayer.Name,
                Thickness = boardLayer.Thickness,
                TolPlus = 0,
                TolMinus = 0,
                Sequence = sequence
            };
        }
    }
}
