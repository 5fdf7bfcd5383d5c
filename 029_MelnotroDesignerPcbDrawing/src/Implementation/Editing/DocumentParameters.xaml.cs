/*
 * A WPF control with no markup of its own, styled by a default style keyed to its type.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing;

public class DocumentParameters : UserControl
{
    static DocumentParameters()
    {
        // Without this, WPF would look up the UserControl style instead.
        DefaultStyleKeyProperty.OverrideMetadata(typeof(DocumentParameters), new FrameworkPropertyMetadata(typeof(DocumentParameters)));
    }
}
