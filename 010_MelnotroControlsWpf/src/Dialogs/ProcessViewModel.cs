/*
 * Bindable state for a progress window: title, description, size and the visibility of the
 * description and the Cancel button. Each setter goes through Set from the base class.
 * CancelCommand replaces the description with a localised cancelling text and cancels the token
 * source whose token is exposed as CancellationToken.
 */
namespace Melnotro.Controls.Wpf.Dialogs
{
    using System.Threading;
    using System.Windows.Input;

    using Melnotro.Controls.Wpf.Properties;

    public class ProcessViewModel : ViewModelBase
    {
        double width;
        double height;
        string title;
        string description;
        bool descriptionVisibility;
        bool cancelVisibility;
        /// <summary>
        /// Created once in the constructor and never replaced, so a cancellation cannot be undone
        /// for this instance.
        /// </summary>
        CancellationTokenSource cts;

        public string Title
        {
            get => title;
            set => Set(ref title, value);
        }

        public string Description
        {
            get => description;
            set => Set(ref description, value);
        }

        public ICommand CancelCommand { get;  }

        public bool DescriptionVisibility
        {
            get => descriptionVisibility;
            set => Set(ref descriptionVisibility, value);
        }

        public bool CancelVisibility
        {
            get => cancelVisibility;
            set => Set(ref cancelVisibility, value);
        }

        public double Width
        {
            get => width;
            set => Set(ref width, value);
        }

        public double Height
        {
            get => height;
            set => Set(ref height, value);
        }

        public CancellationToken CancellationToken => cts.Token;

        public nint MainWindowHandle { get; }

        public ProcessViewModel(string title, string description, nint mainWindowHandle, double width, double height, bool withCancellation = false)
        {
            cts = new CancellationTokenSource();

            Title = title;
            Description = description;
            MainWindowHandle = mainWindowHandle;
            CancelVisibility = withCancellation;
            // Worked out once from the initial description; later changes to Description do not
            // update it.
            DescriptionVisibility = !string.IsNullOrEmpty(Description);
            Width = width;
            Height = height;

            // The text is changed before cancelling, so the view shows the cancelling text even if
            // handlers registered on the token run synchronously.
            CancelCommand = new SimpleCommand(() =>
            {
                Description = Resources.Text_Cancelling;
                cts.Cancel();
            });
        }
    }
}
