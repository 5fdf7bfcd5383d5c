/*
 * Extends the WPF tree view with styling dependency properties and an optional one-click expand.
 * When OneClickExpand is on, a mouse-up walks the visual tree upward from the element that was
 * actually clicked to the nearest enclosing TreeViewItem and toggles its expansion. The static
 * constructor points the default style key at this type, so a theme style keyed by TreeView
 * supplies the template that consumes the padding, border and margin properties.
 */
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Melnotro.Controls.Wpf
{
    public class TreeView : System.Windows.Controls.TreeView
    {
        #region Dependency properties
        /// <summary>
        /// Defaults to true, so clicking anywhere on an item expands or collapses it unless this is
        /// turned off.
        /// </summary>
        public static readonly DependencyProperty OneClickExpandProperty =
            DependencyProperty.Register("OneClickExpand", typeof(bool), typeof(TreeView), new PropertyMetadata(true));
        public static readonly DependencyProperty ItemSelectionPaddingProperty =
            DependencyProperty.Register("ItemSelectionPadding", typeof(Thickness), typeof(TreeView), new PropertyMetadata(new Thickness(16, 0, 0, 0)));
        public static readonly DependencyProperty ItemSelectionBorderThicknessProperty =
            DependencyProperty.Register("ItemSelectionBorderThickness", typeof(Thickness), typeof(TreeView), new PropertyMetadata(new Thickness(0, 0, 0, 1)));

        public static readonly DependencyProperty ScrollContentMarginProperty =
            DependencyProperty.Register("ScrollContentMargin", typeof(Thickness), typeof(TreeView), new PropertyMetadata(new Thickness(2)));

        /// <summary>
        /// Looked up by reflection on a non-public instance property; GetProperty yields null if no
        /// such property is found.
        /// </summary>
        public static readonly PropertyInfo IsSelectionChangeActiveProperty =
            typeof(TreeView).GetProperty("IsSelectionChangeActive", BindingFlags.Instance | BindingFlags.NonPublic);

        public Thickness ItemSelectionBorderThickness
        {
            get { return (Thickness)GetValue(ItemSelectionBorderThicknessProperty); }
            set { SetValue(ItemSelectionBorderThicknessProperty, value); }
        }

        public Thickness ItemSelectionPadding
        {
            get { return (Thickness)GetValue(ItemSelectionPaddingProperty); }
            set { SetValue(ItemSelectionPaddingProperty, value); }
        }

        public bool OneClickExpand
        {
            get { return (bool)GetValue(OneClickExpandProperty); }
            set { SetValue(OneClickExpandProperty, value); }
        }
        public Thickness ScrollContentMargin
        {
            get { return (Thickness)GetValue(ScrollContentMarginProperty); }
            set { SetValue(ScrollContentMarginProperty, value); }
        }
        #endregion

        #region Dependency property implementation
        static TreeView()
        {
            // Without this override the base TreeView style would be used and the added properties
            // would have no template to bind to.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TreeView), new FrameworkPropertyMetadata(typeof(TreeView)));
        }
        #endregion

        #region Overrided routed events
        protected override void OnMouseUp(System.Windows.Input.MouseButtonEventArgs e)
        {
            // The base handler runs first, so the normal mouse-up handling finishes before the
            // toggle.
            base.OnMouseUp(e);

            if (OneClickExpand)
            {
                // The search starts at OriginalSource, the innermost element hit, so in nested
                // items the deepest item under the pointer toggles; clicks outside any item find
                // null and change nothing.
                if (VisualUpwardSearch<System.Windows.Controls.TreeViewItem>(e.OriginalSource as DependencyObject) is System.Windows.Controls.TreeViewItem item)
                    item.IsExpanded = !item.IsExpanded;
            }
        }
        #endregion
        /// <summary>
        /// Upwards search for a visual parent of a specific object type
        /// </summary>
        private static DependencyObject VisualUpwardSearch<T>(DependencyObject source)
        {
            // The type check is exact, so an instance of a class derived from T is passed over in
            // favour of an ancestor; the loop returns null once it climbs past the root.
            while (source != null && source.GetType() != typeof(T))
                source = VisualTreeHelper.GetParent(source);

            return source;
        }
    }
}
