/*
 * Picks which sizes of an element to save: none, height, width, or height and width.
 */
namespace Melnotro.Controls.Wpf.Behaviors
{
    public enum FrameworkElementParametersToSave
    {
        None,
        Height,
        Width,
        HeightAndWidth
    }

}
