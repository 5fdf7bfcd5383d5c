using System.Collections.Generic;

namespace Melnotro.Controls.Wpf.ColumnSettings
{
    /// <summary>
    /// One grid column as the column chooser shows it: its field, header, whether it is shown and
    /// where. Hidden columns carry VisibleIndex -1.
    /// </summary>
    public class ColumnVisibilityViewModel : NotifyPropertyChangedBase
    {
        private string fieldName;
        private string header;
        private bool visible;
        private int visibleIndex;

        public string FieldName
        {
            get => fieldName;
            set => Set(ref fieldName, value);
        }

        /// <summary>
        /// Falls back to the field name when no header was given.
        /// </summary>
        public string Header
        {
            get => header ?? fieldName;
            set => Set(ref header, value);
        }

        public bool Visible
        {
            get => visible;
            set => Set(ref visible, value);
        }

        public int VisibleIndex
        {
            get => visibleIndex;
            set => Set(ref visibleIndex, value);
        }
    }

    /// <summary>
    /// Orders visible indexes ascending and puts hidden columns (negative index) after them.
    /// </summary>
    public class ColumnVisibleIndexComparer : IComparer<int>
    {
        public static ColumnVisibleIndexComparer Default { get; } = new ColumnVisibleIndexComparer();

        public int Compare(int x, int y)
        {
            if (x < 0 && y < 0) return 0;
            if (x < 0) return 1;
            if (y < 0) return -1;
            return x.CompareTo(y);
        }
    }
}
