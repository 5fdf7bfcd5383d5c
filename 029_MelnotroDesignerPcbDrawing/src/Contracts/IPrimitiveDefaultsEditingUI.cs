/*
 * WinForms editor control for a default primitive, with a UiInitialized notification.
 */
using System.Windows.Forms;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IPrimitiveDefaultsEditingUI
    {
        UserControl EditorControl { get; }
        DrawingDocumentItem DefaultPrimitive { get; set; }
        void UiInitialized();
    }
}
