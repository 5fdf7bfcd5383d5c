using System;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Describes a table column kind on its enum value: whether a new table shows it by default,
    /// whether it starts visible, whether it may be added more than once, its initial sort index
    /// and an optional name to show instead of the enum value's.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class TableColumnTypeAttribute : Attribute
    {
        public bool Default { get; set; }
        public bool Visible { get; set; } = true;
        public bool AllowMultiple { get; set; }
        public int SortIndex { get; set; }
        public string Name { get; set; }
    }
}
