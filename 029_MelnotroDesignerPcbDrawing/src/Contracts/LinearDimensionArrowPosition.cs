using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Inside is the default arrow position.
    /// </summary>
    [DefaultValue(Inside)]
    public enum LinearDimensionArrowPosition
    {
        Inside,
        Outside,
    }
}
