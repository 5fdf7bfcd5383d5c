/*
 * Dialog view model contract with a default window size, an Initialize step, a typed Result, a
 * settable ApplyAction callback and a help topic.
 */
using System;
using System.Runtime.CompilerServices;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs
{
    public interface IDialogViewModel<TResult>
    {
        System.Windows.Size DefaultWindowSize { get; }

        void Initialize();

        TResult Result { get; }

        Action ApplyAction { get; set; }

        string HelpTopic { get; }
    }
}
