/*
 * Checks two column-chooser models. SelectColumnsWindowModel splits columns into selected and
 * available lists and works on them through commands. SelectColumnsViewModel keeps one row per
 * column, with a three-state select-all, moving of rows and a write-back to the grid columns.
 */
using System.Linq;
using Melnotro.Controls.Wpf.ColumnSettings;
using Xunit;

namespace Melnotro.Controls.Wpf.Tests
{
    /// <summary>
    /// The column chooser's model: visible columns on one side in their order, hidden ones on the
    /// other by header; moving columns renumbers them, and the state comes back visible first.
    /// </summary>
    public class ColumnSelectionTests
    {
        /// <summary>
        /// Builds a column state; hidden columns use VisibleIndex -1.
        /// </summary>
        private static ColumnVisibilityViewModel Column(string field, bool visible, int index) =>
            new ColumnVisibilityViewModel { FieldName = field, Visible = visible, VisibleIndex = index };

        [Fact]
        public void Adding_hidden_columns_appends_them_visible_and_the_state_keeps_visible_order()
        {
            var model = new SelectColumnsWindowModel();
            // The input is deliberately out of order. Visible columns come out by VisibleIndex
            // (Name 0, Width 1) and hidden ones by field name (Layer before Zeta). LoadedCommand
            // then focuses the first available column.
            model.SetState(new[]
            {
                Column("Width", true, 1), Column("Name", true, 0), Column("Zeta", false, -1), Column("Layer", false, -1)
            });
            model.LoadedCommand.Execute(null);

            Assert.Equal(new[] { "Name", "Width" }, model.SelectedColumns.Select(c => c.FieldName));
            Assert.Equal(new[] { "Layer", "Zeta" }, model.AvailableColumns.Select(c => c.FieldName));
            Assert.Equal("Layer", model.FocusedAvailableColumn.FieldName);

            // AvailableColumns[1] is Zeta. Adding it appends it after the visible columns and
            // renumbers them 0, 1, 2, while GetState lists the visible ones first and the still
            // hidden Layer after them.
            model.AvailableColumnsSelection.Add(model.AvailableColumns[1]);
            Assert.True(model.AddColumnsCommand.CanExecute(null));
            model.AddColumnsCommand.Execute(null);

            Assert.Equal(new[] { "Name", "Width", "Zeta" }, model.SelectedColumns.Select(c => c.FieldName));
            Assert.Equal(new[] { 0, 1, 2 }, model.SelectedColumns.Select(c => c.VisibleIndex));
            Assert.Equal(new[] { "Name", "Width", "Zeta", "Layer" }, model.GetState().Select(c => c.FieldName));
        }

        [Fact]
        public void Removing_every_column_hides_them_all_and_apply_is_then_refused()
        {
            var model = new SelectColumnsWindowModel();
            // RemoveAll moves both columns to the available side, sorted by name and with
            // VisibleIndex -1. Apply then needs at least one visible column, and Remove has
            // nothing left to act on.
            model.SetState(new[] { Column("B", true, 0), Column("A", true, 1) });

            Assert.True(model.ApplyCommand.CanExecute(null));
            model.RemoveAllColumnsCommand.Execute(null);

            Assert.Empty(model.SelectedColumns);
            Assert.Equal(new[] { "A", "B" }, model.AvailableColumns.Select(c => c.FieldName));
            Assert.All(model.AvailableColumns, c => Assert.Equal(-1, c.VisibleIndex));
            Assert.False(model.ApplyCommand.CanExecute(null));
            Assert.False(model.RemoveColumnsCommand.CanExecute(null));
        }

        [Fact]
        public void Select_columns_dialog_model_reorders_and_writes_visibility_and_order_back_to_the_grid_columns()
        {
            var a = Column("A", true, 0);
            var b = Column("B", true, 1);
            var c = Column("C", false, -1);
            var columns = new[] { a, b, c };
            // As SelectColumns.ShowDialog hands them over: by VisibleIndex, each column as its own row.
            var model = new SelectColumnsViewModel(columns.OrderBy(x => x.VisibleIndex).Select(x => (ColumnDisplayViewModel)x).ToList());

            Assert.Equal(new[] { "A", "B", "C" }, model.ColumnsSource.Select(r => r.DisplayName));
            // Null means mixed: two rows are visible and one hidden.
            Assert.Null(model.SelectAllState);

            // The top row cannot move up. Moving it down puts B above A, and making C visible
            // turns select-all to true.
            model.SelectedItem = model.ColumnsSource[0];
            Assert.False(model.MoveUpCommand.CanExecute(null));
            model.MoveDownCommand.Execute(null);
            model.ColumnsSource.Single(r => r.DisplayName == "C").IsVisible = true;

            Assert.Equal(true, model.SelectAllState);
            // The write-back follows row order, so in array order a, b, c the indices become 1, 0,
            // 2, and the hidden C is now visible.
            model.UpdateColumnVisibilitySettings(columns);
            Assert.True(c.Visible);
            Assert.Equal(new[] { 1, 0, 2 }, columns.Select(x => x.VisibleIndex));

            // Clearing all keeps the first row visible while the last column may not be removed.
            model.SelectAllState = false;
            // After the move B is the top row, so it is the one kept visible.
            Assert.Equal(new[] { "B" }, model.ColumnsSource.Where(r => r.IsVisible).Select(r => r.DisplayName));
        }

        [Fact]
        public void Clearing_all_with_only_the_top_column_visible_keeps_just_that_column_visible()
        {
            // Only the top row, A, starts visible, so clearing all hides B and C and keeps A.
            var model = new SelectColumnsViewModel(new[] { "A", "B", "C" }
                .Select((n, i) => new ColumnDisplayViewModel { DisplayName = n, IsVisible = i == 0 }).ToList());

            model.SelectAllState = false;
            Assert.Equal(new[] { "A" }, model.ColumnsSource.Where(r => r.IsVisible).Select(r => r.DisplayName));
        }
    }
}
