using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// The columns of a data table whose kinds are the enum T. A new list holds the default columns that
    /// the enum's <see cref="TableColumnTypeAttribute"/>s name (in enum order, caption from the attribute's
    /// Name or the value's name); visible columns are shown in their Order.
    /// </summary>
    public class TableColumnList<T> where T : Enum
    {
        private List<BaseTableColumn<T>> columns = new List<BaseTableColumn<T>>();

        public TableColumnList()
        {
            int order = 0;
            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var attribute = field.GetCustomAttribute<TableColumnTypeAttribute>();
                if (attribute == null || !attribute.Default)
                {
                    continue;
                }

                columns.Add(new BaseTableColumn<T>
                {
                    ColumnType = (T)field.GetValue(null),
                    Caption = attribute.Name ?? field.Name,
                    Visible = attribute.Visible,
                    SortIndex = attribute.SortIndex,
                    Order = order,
                    Index = order,
                });
                order++;
            }
        }

        public IEnumerable<BaseTableColumn<T>> GetColumns()
        {
            return columns.ToArray();
        }

        /// <summary>
        /// Replaces the columns by copies of the given ones, their Order kept as given.
        /// </summary>
        public void AssignColumnList(IEnumerable<BaseTableColumn<T>> newColumns)
        {
            columns = newColumns.Select(column => column.Clone()).ToList();
        }

        public TableColumnList<T> Clone()
        {
            var clone = new TableColumnList<T>();
            clone.AssignColumnList(columns);
            return clone;
        }

        private IEnumerable<BaseTableColumn<T>> VisibleColumns => columns.Where(column => column.Visible).OrderBy(column => column.Order);

        public int GetVisibleColumnnCount()
        {
            return VisibleColumns.Count();
        }

        /// <summary>
        /// The visible column at that place in the shown order.
        /// </summary>
        public BaseTableColumn<T> GetVisibleColumn(int visibleIndex)
        {
            return VisibleColumns.ElementAt(visibleIndex);
        }

        /// <summary>
        /// True when a shown column sorts the rows.
        /// </summary>
        public bool HasSorting()
        {
            return VisibleColumns.Any(column => column.SortIndex != 0);
        }
    }
}
