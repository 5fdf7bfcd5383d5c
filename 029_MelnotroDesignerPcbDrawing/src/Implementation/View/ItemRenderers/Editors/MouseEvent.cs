/*
 * Mouse event kinds; None is value 0 and the default.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Editors
{
    public enum MouseEvent
    {
        None,
        Down,
        Move,
        Up,
        Click,
        DblClick
    }
}
