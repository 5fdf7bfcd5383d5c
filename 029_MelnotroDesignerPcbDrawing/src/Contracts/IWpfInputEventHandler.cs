/*
 * Receives a WPF input event with its source element and answers with a bool.
 */
using System.Windows;
using System.Windows.Input;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    internal interface IWpfInputEventHandler
    {
        bool HandledInput(IInputElement element, InputEventArgs args);
    }
}
