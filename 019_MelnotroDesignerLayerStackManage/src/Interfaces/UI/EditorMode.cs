/*
 * Switches the editor between a simple and an advanced mode; Simple is zero and so the default.
 */
using Melnotro.Designer.LayerStackManager.Interfaces.UI;

namespace Melnotro.Designer.LayerStackManager.Interfaces.UI
{
    internal enum EditorMode {
        Simple,
        Advanced
    }
}
