/*
 * A serializable record of one drill-table column's settings. Its nullable HAlign and VAlign sit
 * next to the obsolete enum Align, which the column-info extensions read together.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract(Name = "DrillTableColumn")]
public class DrillTableColumnInfoData
{
    [DataMember]
    public string Name { get; set; }

    [DataMember]
    public int Position { get; set; }

    [DataMember]
    public bool? SortOrder { get; set; }

    [DataMember]
    public double Width { get; set; }

    [DataMember, ObsoleteV20]
    public HorizontalAlignment Align { get; set; }

    [DataMember]
    public bool Visible { get; set; }

    [DataMember]
    public int? HAlign { get; set; }

    [DataMember]
    public int? VAlign { get; set; }
}
