/*
 * Code-behind for the save dialog that forwards tree selection, focus and Enter key events to its
 * view model and copies the chosen path out on save. Path and IdPath are set, together with
 * DialogResult true, only when Save is clicked and Accept returns true. Closing by any other route
 * leaves them unset.
 */
using System.Windows;
using System.Windows.Input;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.UI.Dialogs
{
    public partial class SaveProjectDialog
    {
        private readonly SaveProjectDialogViewModel viewModel;

        public string Path { get; set; }

        public string IdPath { get; set; }

        public SaveProjectDialog()
        {
            InitializeComponent();
            DataContext = viewModel = new SaveProjectDialogViewModel();
            viewModel.CloseDialog += () => { Close(); };
        }

        private void Exit_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Save_OnClick(object sender, RoutedEventArgs e)
        {
            if (viewModel.Accept())
            {
                Path = viewModel.Path;
                IdPath = viewModel.IdPath;
                DialogResult = true;
                Close();
            }
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // Lets the user drag the window by any area whose left click reaches this handler.
            DragMove();
        }

        private void TreeView_OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            viewModel.SelectedTreeElement = e.NewValue as Node;
        }

        private void UIElement_OnGotFocus(object sender, RoutedEventArgs e)
        {
            var node = (sender as FrameworkElement)?.DataContext as Node;
            if (node != null)
                node.IsSelected = true;
        }

        /// <summary>
        /// Enter moves keyboard focus to the next element, marks the key as handled, and recomputes
        /// the displayed path from the current selection.
        /// </summary>
        private void UIElement_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.IsDown && e.Key == Key.Enter)
            {
                (sender as FrameworkElement)?.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                e.Handled = true;
                viewModel.UpdatePath();
            }
        }
    }
}
