/*
 * ComboBox whose drop-down shows a TreeView and whose value lives in its own two-way SelectedItem
 * property. OnApplyTemplate finds the popup and rebinds the content site to that property; on the
 * first opening, the tree view inside the popup is found and wrapped in a TreeViewAdapter. Each
 * opening selects the current value in the tree and focuses it. A mouse release over an item, or
 * Enter, closes the drop-down, and closing copies the tree's selection back only when one of those
 * two actions confirmed it.
 */
using System;
using System.Windows;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Melnotro.Controls.Wpf.Extensions;

namespace Melnotro.Controls.Wpf
{
    public class HierarchicalComboBox : ComboBox
    {
        private const string PartTreeView = "PART_TreeView";

        private Popup popup;
        private TreeViewAdapter treeViewAdapter;

        static HierarchicalComboBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(HierarchicalComboBox), new FrameworkPropertyMetadata(typeof(HierarchicalComboBox)));
        }

        /// <summary>
        /// Bound two-way by default; this class writes it only when the drop-down closes after a
        /// confirmed tree choice.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty =
           DependencyProperty.Register("SelectedItem", typeof(object), typeof(HierarchicalComboBox), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        /// <summary>
        /// False by default, which keeps the arrow keys from the ComboBox's own key handling.
        /// </summary>
        public static readonly DependencyProperty CanChangeSelectionByKeysProperty =
            DependencyProperty.Register("CanChangeSelectionByKeys", typeof(bool), typeof(HierarchicalComboBox), new FrameworkPropertyMetadata(false));

        public bool CanChangeSelectionByKeys
        {
            get { return (bool)GetValue(CanChangeSelectionByKeysProperty); }
            set { SetValue(CanChangeSelectionByKeysProperty, value); }
        }

        /// <summary>
        /// Resolves <see cref="Popup"/> element and adjusts the content presenter bindings.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            Popup = GetTemplateChild("Popup") as Popup;

            TweakTemplateBindings();
        }

        /// <summary>
        /// Applies modification to template bindings.
        /// </summary>
        private void TweakTemplateBindings()
        {
            // Throws unless the template has a ContentPresenter named ContentSite. Its content and
            // content template are rebound to this control's SelectedItem and ItemTemplate through
            // TemplatedParent bindings, replacing whatever the template set on them.
            var presenter = (FrameworkElement)GetTemplateChild("ContentSite") as ContentPresenter ?? throw new Exception("ContentSite presenter is not found in ComboBox template.");

            Binding itemBinding = new Binding("SelectedItem") { RelativeSource = new RelativeSource(RelativeSourceMode.TemplatedParent) };
            presenter.SetBinding(ContentPresenter.ContentProperty, itemBinding);
            Binding templateBinding = new Binding("ItemTemplate") { RelativeSource = new RelativeSource(RelativeSourceMode.TemplatedParent) };
            presenter.SetBinding(ContentPresenter.ContentTemplateProperty, templateBinding);
        }

        private Popup Popup
        {
            get => popup;
            // Moving the Opened handler from the old popup to the new one keeps a re-applied
            // template from leaving a handler on a discarded popup.
            set
            {
                if (popup != null)
                {
                    popup.Opened -= OnPopupOpened;
                }

                popup = value;

                if (popup != null)
                {
                    popup.Opened += OnPopupOpened;
                }
            }
        }

        /// <summary>
        /// The adapter is built on the first opening and reused afterwards; a missing content
        /// control or PART_TreeView throws. Focusing is posted at Loaded priority so it runs after
        /// the opened popup's pending layout work.
        /// </summary>
        private void OnPopupOpened(object sender, EventArgs e)
        {
            if (PopupTreeView == null)
            {
                var contentControl = DependencyObjectHelper.FindVisualChildren<ContentControl>(Popup.Child).FirstOrDefault() ?? throw new Exception("Cannot find popup content control");
                var treeView = contentControl.Template.FindName(PartTreeView, contentControl) as TreeView ?? throw new Exception("Cannot find PART_TreeView");
                PopupTreeView = new TreeViewAdapter(treeView);
            }

            Dispatcher.BeginInvoke(DispatcherPriority.Loaded, (Action)FocusTreeView);
        }

        /// <summary>
        /// Selects the tree item for SelectedItem where a container exists, then focuses the tree
        /// and clears any earlier confirmation.
        /// </summary>
        private void FocusTreeView()
        {
            PopupTreeView.FocusedItem = SelectedItem;
            PopupTreeView.Init();
        }

        private TreeViewAdapter PopupTreeView
        {
            get => treeViewAdapter;
            set
            {
                if (treeViewAdapter != null)
                {
                    treeViewAdapter.ItemSelected -= OnTreeViewItemSelected;
                }

                treeViewAdapter = value;

                if (treeViewAdapter != null)
                {
                    treeViewAdapter.ItemSelected += OnTreeViewItemSelected;
                }
            }
        }

        private void OnTreeViewItemSelected(object sender, EventArgs e)
        {
            IsDropDownOpen = false;
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            UpdateSelectedItemFromTree();
        }

        /// <summary>
        /// While CanChangeSelectionByKeys is false, the four arrow keys return before the base
        /// handler here and in OnKeyDown. The event is not marked handled, so it keeps routing.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (!CanChangeSelectionByKeys)
            {
                if (e.Key == Key.Up ||
                    e.Key == Key.Down ||
                    e.Key == Key.Left ||
                    e.Key == Key.Right)
                {
                    return;
                }
            }

            base.OnPreviewKeyDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!CanChangeSelectionByKeys)
            {
                if (e.Key == Key.Up ||
                    e.Key == Key.Down ||
                    e.Key == Key.Left ||
                    e.Key == Key.Right)
                {
                    return;
                }
            }

            base.OnKeyDown(e);
        }

        /// <summary>
        /// Nothing is copied before the first opening. The adapter returns null when the drop-down
        /// closed without a confirmed choice, and the current value then stays.
        /// </summary>
        private void UpdateSelectedItemFromTree()
        {
            var adapter = PopupTreeView;
            if (adapter == null)
            {
                return;
            }

            var selectedItem = adapter.SelectedItem;
            if (selectedItem != null)
            {
                SelectedItem = selectedItem;
            }
        }

        /// <summary>
        /// Wraps the popup's TreeView. FocusedItem mirrors the tree selection, while SelectedItem
        /// reports it only after a release over an item or Enter has confirmed it, which also
        /// raises ItemSelected.
        /// </summary>
        internal class TreeViewAdapter
        {
            private readonly TreeView treeView;
            private bool isSelectionAccepted;

            public TreeViewAdapter(TreeView treeView)
            {
                this.treeView = treeView;

                this.treeView.MouseUp += TreeView_MouseUp;
                this.treeView.KeyDown += TreeView_KeyDown;
                this.treeView.PreviewMouseLeftButtonDown += TreeView_PreviewMouseLeftButtonDown;
            }

            public event EventHandler ItemSelected;

            /// <summary>
            /// Sets focus to TreeViewItem object that corresponds to passed object.
            /// </summary>
            public object FocusedItem
            {
                set
                {
                    if (value is null)
                    {
                        return;
                    }

                    // When no container is found, the tree selection is left unchanged.
                    var item = TreeViewExtensions.ContainerFromItem(treeView, value);
                    if (item != null)
                    {
                        item.IsSelected = true;
                    }
                }
                get => treeView.SelectedItem;
            }

            public object SelectedItem
            {
                get
                {
                    if (!isSelectionAccepted)
                    {
                        return null;
                    }
                    return FocusedItem;
                }
            }

            /// <summary>
            /// Confirmation is cleared on each opening, so moving the selection with arrow keys
            /// counts only once Enter is pressed.
            /// </summary>
            public void Init()
            {
                treeView.Focus();
                isSelectionAccepted = false;
            }

            /// <summary>
            /// A release confirms only when the element under it has a TreeViewItem among its
            /// visual ancestors; releases on empty tree space are ignored.
            /// </summary>
            private void TreeView_MouseUp(object sender, MouseButtonEventArgs e)
            {
                if (e.OriginalSource is DependencyObject source)
                {
                    var tvi = source.FindVisualParent<TreeViewItem>();
                    if (tvi != null)
                    {
                        isSelectionAccepted = true;
                        ItemSelected?.Invoke(this, EventArgs.Empty);
                    }
                }
            }

            private void TreeView_KeyDown(object sender, KeyEventArgs e)
            {
                if (e.Key == Key.Enter)
                {
                    isSelectionAccepted = true;
                    ItemSelected?.Invoke(this, EventArgs.Empty);
                }
            }

            /// <summary>
            /// A left press directly on a TextBlock or Border is marked handled while tunnelling.
            /// Handlers later on the route, including the TreeViewItem's, therefore receive it as
            /// already handled.
            /// </summary>
            private void TreeView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
            {
                var o = Mouse.DirectlyOver;
                if (o is TextBlock || o is Border)
                {
                    e.Handled = true;
                }
            }
        }
    }
}
