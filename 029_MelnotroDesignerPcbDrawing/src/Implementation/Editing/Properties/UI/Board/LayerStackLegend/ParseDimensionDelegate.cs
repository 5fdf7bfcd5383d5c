namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Board.LayerStackLegend
{
    /// <summary>
    /// To uniformly parse and form units
    /// </summary>
    public delegate bool ParseDimensionDelegate(string source,out double value);
}
