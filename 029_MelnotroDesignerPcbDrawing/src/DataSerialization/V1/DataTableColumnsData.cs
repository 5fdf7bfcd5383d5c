/*
 * Serializes a table's column list for any enum column type T. Each column is flattened to a
 * DataTableColumnData, with its type and alignment stored as integers. On read, columns whose type
 * is not defined in T are dropped, and the rest are assigned to a fresh TableColumnList.
 */
using System.Linq;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract]
internal class DataTableColumnData
{
    [DataMember]
    public string Caption { get; set; }

    [DataMember]
    public string Name { get; set; }

    [DataMember]
    public int ColumnType { get; set; }

    [DataMember]
    public bool Visible { get; set; }

    [DataMember]
    public int Order { get; set; }

    [DataMember]
    public double Width { get; set; }

    [DataMember]
    public int HorizontalAlignment { get; set; }

    [DataMember]
    public int SortIndex { get; set; }
}

[DataContract]
internal class DataTableColumnsData
{
    [DataMember]
    public DataTableColumnData[] Items { get; set; }
}

/// <summary>
/// T is the enum that each stored ColumnType integer is checked against and converted to.
/// </summary>
internal static class DataTableColumnsHelper<T> where T : System.Enum
{
    private static DataTableColumnData ColumnsFromObject (BaseTableColumn<T> obj)
    {
        return new DataTableColumnData
        {
            Caption = obj.Caption,
            Name = obj.Name,
            ColumnType = obj.ColumnTypeIndex,
            HorizontalAlignment = obj.HorizontalAlignment.ToDataV2(),
            Order = obj.Order,
            Visible = obj.Visible,
            Width = obj.Width,
            SortIndex = obj.SortIndex
        };
    }

    private static BaseTableColumn<T> ColumnsToObject (DataTableColumnData data)
    {
        // Guards the cast below: only integers that name a member of T become columns, so data
        // containing a type T does not define still loads, just without that column.
        if (System.Enum.IsDefined(typeof(T), data.ColumnType))
        {
            return new BaseTableColumn<T>
            {
                Caption = data.Caption,
                Name = data.Name,
                ColumnType = (T)System.Enum.ToObject(typeof(T), data.ColumnType),
                Order = data.Order,
                Visible = data.Visible,
                Width = data.Width,
                SortIndex = data.SortIndex,
                HorizontalAlignment = data.HorizontalAlignment.ToObject<HorizontalAlignment>()
            };
        }

        // Null signals an unknown column type, and ToObject filters these out.
        return null;
    }

    public static DataTableColumnsData FromObject(TableColumnList<T> obj)
    {
        return new DataTableColumnsData
        {
            Items = obj.GetColumns().Select(x => ColumnsFromObject(x)).ToArray()
        };
    }

    public static TableColumnList<T> ToObject(DataTableColumnsData data)
    {
        var result = new TableColumnList<T>();
        // Null data or a null Items array gives an empty list rather than an error.
        if (data?.Items != null)
        {
            // Unknown columns are removed before assignment, so the list only holds columns with a
            // valid type; Order and SortIndex stay exactly as stored and are not renumbered.
            result.AssignColumnList(data.Items.Select(x => ColumnsToObject(x)).Where(y => y != null));
        }
        return result;
    }
}
