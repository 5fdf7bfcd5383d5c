/*
 * Orders table rows, given as row indices, by the visible columns that have a nonzero SortIndex.
 * The constructor turns each SortIndex into a priority slot, which is its absolute value minus
 * one, and a direction, which is its sign. Compare walks the slots in priority order and returns
 * the first nonzero column comparison, reversed for descending columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items
{
    internal class DataTableRowComparer<T> : IComparer<int>
            where T : Enum
    {
        private readonly DataTableRandererBase<T> dataTableRanderer;
        private int[] sortColumns;
        private int[] sortOrders;

        public DataTableRowComparer(DataTableRandererBase<T> dataTableRanderer)
        {
            this.dataTableRanderer = dataTableRanderer;

            // The number of sorted columns sets the length of both arrays.
            int columns = 0;
            for (int i = 0; i < dataTableRanderer.TableItem.Columns.GetVisibleColumnnCount(); i++)
            {
                var column = dataTableRanderer.TableItem.Columns.GetVisibleColumn(i);
                if (column.SortIndex != 0)
                {
                    columns++;
                }
            }

            // These are defaults: slot k points to visible column k, ascending. A slot with no
            // matching SortIndex keeps this default.
            sortColumns = Enumerable.Range(0, columns).ToArray();
            sortOrders = Enumerable.Repeat(1, columns).ToArray();

            for (int i = 0; i < dataTableRanderer.TableItem.Columns.GetVisibleColumnnCount(); i++)
            {
                var column = dataTableRanderer.TableItem.Columns.GetVisibleColumn(i);
                var sortIndex = column.SortIndex;
                if (sortIndex != 0)
                {
                    // A SortIndex of −2 fills slot 1 as descending. An index beyond the
                    // sorted-column count is dropped; with two sorted columns, a SortIndex of 5 is
                    // ignored.
                    var sortArrayIndex = Math.Abs(sortIndex) - 1;
                    if (sortArrayIndex < sortColumns.Length)
                    {
                        sortColumns[sortArrayIndex] = i;
                        sortOrders[sortArrayIndex] = Math.Sign(sortIndex);
                    }
                }
            }
        }

        /// <summary>
        /// `sortColumns` here is a single visible-column index, passed on to GetCellText with the
        /// row index.
        /// </summary>
        private int CompareColumn(int sortColumns, int x, int y)
        {
            var xString = dataTableRanderer.GetCellText(sortColumns, x);
            var yString = dataTableRanderer.GetCellText(sortColumns, y);

            // Null or empty text goes through a culture-aware comparison, which places it before
            // non-empty text. Otherwise StrCmpLogicalW compares digit runs as numbers, so "item2"
            // sorts before "item10".
            if (string.IsNullOrEmpty(xString) || string.IsNullOrEmpty(yString))
            {
                return string.Compare(xString, yString, StringComparison.CurrentCulture);
            }

            return NativeMethods.StrCmpLogicalW(xString, yString);
        }

        public int Compare(int x, int y)
        {
            // With no sorted columns every pair is equal, so any sort leaves the order to the sort
            // algorithm.
            if (sortOrders.Length == 0)
            {
                return 0;
            }

            for (int i = 0; i < sortColumns.Length; i++)
            {
                var sign = sortOrders[i];
                var columnOrder = CompareColumn(sortColumns[i], x, y);
                if (columnOrder != 0)
                {
                    return sign * columnOrder;
                }
            }

            return 0;
        }
    }
}
