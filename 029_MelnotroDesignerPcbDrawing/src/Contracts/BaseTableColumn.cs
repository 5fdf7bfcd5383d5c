/*
 * Describes one table column over an enum of column kinds: caption, visibility, order, width,
 * alignment and sort position. Clone builds a copy by running AssignTo and then adding Index and
 * Name, which AssignTo leaves untouched, so AssignTo can restyle an existing column without
 * touching its Index or Name.
 */
using System;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class BaseTableColumn<T> where T : Enum
    {
        public string Caption { get; set; }
        public T ColumnType { get; set; }
        public bool Visible { get; set; }
        public int Order { get; set; }
        public double Width { get; set; }
        public int ColumnTypeIndex => (int)Enum.ToObject(typeof(T), ColumnType);
        public int Index { get; set; }
        public int SortIndex { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public string Name { get; set; }
    
        public BaseTableColumn<T> Clone()
        {
            var column = new BaseTableColumn<T>();
            AssignTo(column);
            column.Index = Index;
            column.Name = Name;
            column.SortIndex = SortIndex;
            return column;
        }

        public void AssignTo(BaseTableColumn<T> dest)
        {
            dest.Caption = Caption;
            dest.ColumnType = ColumnType;
            dest.Visible = Visible;
            dest.Order = Order;
            dest.Width = Width;
            dest.HorizontalAlignment = HorizontalAlignment;
            dest.SortIndex = SortIndex;
        }

        /// <summary>
        /// Columns match when their enum values agree and, if both have names, the names agree
        /// ignoring case. For example, the same type with "Ref" and "REF" matches, and a null or
        /// empty name on either side matches any name.
        /// </summary>
        public bool SameColumn(BaseTableColumn<T> other)
        {
            if (ColumnTypeIndex != other.ColumnTypeIndex)
            {
                return false;
            }

            if (string.IsNullOrEmpty(Name) || string.IsNullOrEmpty(other.Name))
            {
                return true;
            }

            return string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }
    }
}
