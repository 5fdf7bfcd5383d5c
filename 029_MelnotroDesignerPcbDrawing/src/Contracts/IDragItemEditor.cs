using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Provides means of notifying and determining drag behavior of selected items in a drawing document.
    /// </summary>
    public interface IDragItemEditor
    {
        /// <summary>
        /// Moves the underlying element.
        /// </summary>
        /// <param name="shift">Movement shift.</param>
        void MoveItem(Vector shift);
    }
}
