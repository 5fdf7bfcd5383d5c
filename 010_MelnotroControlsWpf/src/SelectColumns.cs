/*
 * Shows a column selection dialog built from a SelectColumnsControl bound to a
 * SelectColumnsViewModel, and returns whether the dialog was confirmed. The view model overload
 * does the showing. The ColumnVisibilityViewModel overload sorts its input by VisibleIndex, wraps
 * it in a view model and, on confirmation, can copy visibility and order back. The COM-callable
 * instance method works on plain name arrays and returns the chosen names through its ref
 * parameter.
 */
using Melnotro.Controls.Wpf.ColumnSettings;
using Melnotro.Controls.Wpf.Dialogs;
using Melnotro.Controls.Wpf.Extensions;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Controls;

namespace Melnotro.Controls.Wpf
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class SelectColumns
    {
        private const string DialogTitle = "Select columns";

        public static bool ShowDialog(SelectColumnsViewModel selectColumnsViewModel,
            HelpWindowDecorator helpDecorator = null, string registrySettingName = null, bool allowRemoveLastColumn = true)
        {
            return DialogContentPresenter.Show(new SelectColumnsControl
            {
                DataContext = selectColumnsViewModel,
                AllowRemoveLastColumn = allowRemoveLastColumn,
            }, DialogTitle, registrySettingName, 550, 350, helpDecorator:helpDecorator);
        }

        /// <summary>
        /// Columns enter in VisibleIndex order, and the view model constructor then moves hidden
        /// ones behind visible ones while keeping this order within each group. The source objects
        /// change only when the dialog returns true and updateSourceColumnsOnClose is set.
        /// </summary>
        public static bool ShowDialog(IEnumerable<ColumnVisibilityViewModel> columnVisibilityViewModels,
            bool updateSourceColumnsOnClose, HelpWindowDecorator helpDecorator = null,
            string registrySettingName = null, bool allowRemoveLastColumn = true)
        {
            var columnDisplayVMs = new List<ColumnDisplayViewModel>();
            foreach (var column in
                columnVisibilityViewModels.OrderBy(column => column.VisibleIndex))
            {
                columnDisplayVMs.Add(column);
            }

            var selectColumnsViewModel = new SelectColumnsViewModel(columnDisplayVMs);
            if (ShowDialog(selectColumnsViewModel, helpDecorator, registrySettingName, allowRemoveLastColumn))
            {
                if (updateSourceColumnsOnClose)
                {
                    selectColumnsViewModel.UpdateColumnVisibilitySettings(columnVisibilityViewModels);
                }

                return true;
            }

            return false;
        }

        public bool ShowDialog(
            [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] string[] columnNames,
            [In][Out][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] ref string[] selectedColumns)
        {
            var docs = new List<ColumnDisplayViewModel>();
            foreach (var doc in columnNames)
            {
                docs.Add(new ColumnDisplayViewModel
                {
                    DisplayName = doc,
                    IsVisible = selectedColumns.Contains(doc)
                });
            }

            // Checked names go first and unchecked ones after, each group in columnNames order.
            var columnDisplayVMs = docs.Where(c => c.IsVisible).ToList();
            var invisibleColumns = docs.Except(columnDisplayVMs);
            columnDisplayVMs = columnDisplayVMs.Concat(invisibleColumns).ToList();

            var selectColumnsViewModel = new SelectColumnsViewModel(columnDisplayVMs)
            {
                // return values must be ordered correctly for later reactions
                IsReorderAllowed = false,
            };

            if (ShowDialog(selectColumnsViewModel, null, null, true))
            {
                // The result is sorted by position in columnNames. For example, with columnNames
                // {A,B,C} and selectedColumns {C,A}, the grid shows A,C,B; if the user checks B
                // and unchecks A, selectedColumns becomes {B,C}. On a false return selectedColumns
                // is left as passed in.
                selectedColumns = selectColumnsViewModel
                    .ColumnsSource.Where(col => col.IsVisible)
                    .OrderBy(col => System.Array.IndexOf(columnNames, col.DisplayName))
                    .Select(col => col.DisplayName)
                    .ToArray();
                return true;
            }

            return false;
        }
    }
}
