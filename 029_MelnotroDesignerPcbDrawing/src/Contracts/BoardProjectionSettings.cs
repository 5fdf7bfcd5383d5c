/*
 * Lists the projection sides and the component model label names to show.
 */
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class BoardProjectionSettings
    {
        public BoardAssemblyProjectionSide[] ProjectionSides { get; set; }
        public string[] VisibleComponentModelLabelNames { get; set; }
    }
}
