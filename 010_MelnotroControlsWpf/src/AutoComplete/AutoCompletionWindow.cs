using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace Melnotro.Controls.Wpf.AutoComplete
{
    /// <summary>
    /// The completion popup: lists the candidates matching the word typed after the trigger;
    /// Up/Down move the selection, Enter or Tab inserts the selected one as a link.
    /// </summary>
    public class AutoCompletionWindow : AutoCompletionWindowBase
    {
        public AutoCompletionWindow(ITextArea textArea) : base(textArea)
        {
            var listBox = new ListBox { DisplayMemberPath = "Name", DataContext = CompletionList };
            listBox.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(nameof(AutoCompletionList.FilteredItems)));
            listBox.SetBinding(Selector.SelectedItemProperty, new Binding(nameof(AutoCompletionList.SelectedItem)) { Mode = BindingMode.TwoWay });
            listBox.MouseDoubleClick += (s, e) => Complete();
            Child = listBox;
        }

        public AutoCompletionList CompletionList { get; } = new AutoCompletionList();

        protected override void OnTextChanged()
        {
            CompletionList.SelectItem(TextArea.GetTextAtCursor());
        }

        protected override void OnTextAreaPreviewKeyDown(KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Down:
                    CompletionList.MoveSelection(1);
                    e.Handled = true;
                    break;
                case Key.Up:
                    CompletionList.MoveSelection(-1);
                    e.Handled = true;
                    break;
                case Key.Enter:
                case Key.Tab:
                    e.Handled = true;
                    Complete();
                    break;
                default:
                    base.OnTextAreaPreviewKeyDown(e);
                    break;
            }
        }

        private void Complete()
        {
            var item = CompletionList.SelectedItem;
            Close();
            if (item != null)
                TextArea.InsertHyperlink(StartOffset, item);
        }
    }
}
