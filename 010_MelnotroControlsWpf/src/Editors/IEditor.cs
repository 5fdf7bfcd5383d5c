/*
 * Editor contract with submit and cancel events and the methods that raise them, plus flags for
 * when to submit: on focus loss, on Enter, or on Enter in multi-line mode.
 */
using System.Windows;
namespace Melnotro.Controls.Wpf.Editors;
public interface IEditor
{
    event RoutedEventHandler Submit;

    event RoutedEventHandler CancelEdit;

    void OnSubmit();

    void OnCancelEdit();

    bool SubmitOnLostKeyboardFocus { get; }

    bool SubmitOnEnterPressed { get; }

    bool MultiLineApplyChangesByEnter { get; }
}
