/*
 * Keeps a grouping button's caption and a DevExpress grid's group panel in step with the number of
 * grouped columns. Setting GridControl subscribes to the grid's EndGrouping, exposes its Columns
 * as the read-only GridColumns and runs UpdateGroupingInfo. That method runs again after each
 * grouping change and on every Text change. The control's look comes from the default style keyed
 * to this type in the static constructor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using DevExpress.Xpf.Grid;

namespace Melnotro.Controls.Wpf
{
    /// <summary>
    /// Control represents a button which opens popup contains fields for Grid groupping
    /// </summary>
    public class GridGroupControl : ContentControl
    {
        /// <summary>
        /// Default of both Text and the caption, so the two read alike until grouping adds a count.
        /// </summary>
        private const string GroupButtonName = "Group";

        /// <summary>
        /// The private setter writes through this key; outside code reads or binds through
        /// GroupButtonCaptionProperty.
        /// </summary>
        public static readonly DependencyPropertyKey GroupButtonCaptionPropertyKey =
            DependencyProperty.RegisterReadOnly(
                    nameof(GroupButtonCaption),
                    typeof(string),
                    typeof(GridGroupControl),
                    new PropertyMetadata(GroupButtonName));

        public static readonly DependencyProperty GroupButtonCaptionProperty = GroupButtonCaptionPropertyKey.DependencyProperty;

        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            nameof(Text),
            typeof(string),
            typeof(GridGroupControl),
            new PropertyMetadata(GroupButtonName, TextPropertyChangedCallback));

        public static readonly DependencyProperty PopupMaxHeightProperty = DependencyProperty.Register(
            nameof(PopupMaxHeight),
            typeof(double),
            typeof(GridGroupControl),
            new PropertyMetadata(0D));

        public static readonly DependencyProperty GridControlProperty = DependencyProperty.Register(
            nameof(GridControl),
            typeof(Grid),
            typeof(GridGroupControl),
            new PropertyMetadata(null, GridControlChahgedCallback));

        /// <summary>
        /// Mirrors the attached grid's Columns and is null while no grid is set.
        /// </summary>
        public static readonly DependencyPropertyKey GridColumnsKey =
            DependencyProperty.RegisterReadOnly(
                    nameof(GridColumns),
                    typeof(GridColumnCollection),
                    typeof(GridGroupControl),
                    new PropertyMetadata(null));

        public static readonly DependencyProperty GridColumnsProperty = GridColumnsKey.DependencyProperty;

        static GridGroupControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(GridGroupControl), new FrameworkPropertyMetadata(typeof(GridGroupControl)));
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public Grid GridControl
        {
            get { return (Grid)GetValue(GridControlProperty); }
            set { SetValue(GridControlProperty, value); }
        }

        public GridColumnCollection GridColumns
        {
            get { return (GridColumnCollection)GetValue(GridColumnsProperty); }
            private set { SetValue(GridColumnsKey, value); }
        }

        public string GroupButtonCaption
        {
            get { return (string)GetValue(GroupButtonCaptionProperty); }
            private set { SetValue(GroupButtonCaptionPropertyKey, value); }
        }

        public double PopupMaxHeight
        {
            get { return (double)GetValue(PopupMaxHeightProperty); }
            set { SetValue(PopupMaxHeightProperty, value); }
        }


        /// <summary>
        /// A new grid is subscribed and refreshed at once, so grouping it already has shows in the
        /// caption. When the value becomes null or something other than a grid, GridColumns is
        /// cleared and the handler is removed from the previous grid.
        /// </summary>
        private static void GridControlChahgedCallback(DependencyObject obj, DependencyPropertyChangedEventArgs arg)
        {
            if (!(obj is GridGroupControl groupControl))
            {
                return;
            }

            if (arg.NewValue is Grid grid)
            {
                grid.EndGrouping += groupControl.GridOnEndGrouping;
                groupControl.GridColumns = grid.Columns;
                groupControl.UpdateGroupingInfo();
            }
            else
            {
                groupControl.GridColumns = null;
                if (!(arg.OldValue is Grid oldGrid))
                {
                    return;
                }
                oldGrid.EndGrouping -= groupControl.GridOnEndGrouping;
            }
        }

        private static void TextPropertyChangedCallback(DependencyObject obj, DependencyPropertyChangedEventArgs arg)
        {
            (obj as GridGroupControl)?.UpdateGroupingInfo();
        }

        private void GridOnEndGrouping(object sender, RoutedEventArgs arg)
        {
            UpdateGroupingInfo();
        }

        /// <summary>
        /// Without a grid nothing happens. Each column, visited by GroupIndex, gets
        /// SetIsGroupColumn with its IsGrouped flag. The caption is then Text plus the grouped
        /// count: Text 'Group' with two grouped columns gives 'Group (2)', and with none it gives
        /// just 'Group'.
        /// </summary>
        private void UpdateGroupingInfo()
        {
            if (GridControl == null)
            {
                return;
            }

            foreach (var gridColumn in GridControl.Columns.OrderBy(g => g.GroupIndex))
            {
                gridColumn.SetIsGroupColumn(gridColumn.IsGrouped);
            }

            var groupingCount = GridControl.Columns.Count(c => c.IsGrouped);
            GroupButtonCaption = groupingCount > 0 ? $"{Text} ({groupingCount})" : Text;

            // A TableView shows its group panel only while at least one column is grouped; other
            // views are left unchanged.
            if (GridControl.View is TableView tableView)
            {
                tableView.ShowGroupPanel = (groupingCount > 0);
            }
        }
    }
}
