using System;
using System.Windows;
using Melnotro.Controls.Wpf.Dialogs;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs
{
    /// <summary>
    /// Base of the dialog view models the dialog service shows: the window's default (and minimum)
    /// size, set-up once the window is loaded, the result the dialog gives, the action that closes
    /// it as accepted, and the help topic for F1.
    /// </summary>
    public abstract class BaseDialogViewModel<TResult> : ViewModelBase, IDialogViewModel<TResult>, IDisposable
    {
        public abstract Size DefaultWindowSize { get; }

        public TResult Result { get; protected set; }

        public Action ApplyAction { get; set; }

        /// <summary>
        /// Null makes the dialog service use the dialog title without spaces.
        /// </summary>
        public override string HelpTopic => null;

        public virtual void Initialize()
        {
        }

        public override void Dispose()
        {
            ApplyAction = null;
        }
    }
}
