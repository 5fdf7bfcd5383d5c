/*
 * Converts the drill-table logic settings (grouping columns, assigned symbols, symbol styles and
 * sizes) between a serializable record and the model object. Grouping is stored as int casts of
 * DrillTableColumn, and ToObject casts them back.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
using DevExpress.Mvvm.Native;
using System.Linq;
using System.Runtime.Serialization;

using PdDrillTableLogic = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable.DrillTableLogic;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract(Name = "DrillTableLogic")]
class DrillTableLogicData
{
    [DataMember]
    public int[] Grouping { get; set; }

    [DataMember]
    public DrillSymbolDataData[] AssignedSymbols { get; set; }

    [DataMember]
    public LineStyleData SymbolLineStyle { get; set; }

    [DataMember]
    public FontStyleData SymbolFontStyle { get; set; }

    [DataMember]
    public bool SyncSymbolsWithPcb { get; set; }

    [DataMember]
    public double DefaultSymbolSize { get; set; }

    [DataMember]
    public double DefaultSymbolViewSize { get; set; }

    [DataMember]
    public bool SymbolSizeUnlocked { get; set; }
}

static class DrillTableLogicDataExtensions
{
    public static PdDrillTableLogic ToObject(this DrillTableLogicData data, IFillObjectEnvironment environment)
    {
        PdDrillTableLogic logic = new PdDrillTableLogic();

        // Every grouping on the new logic object is cleared before the stored ones are applied.
        // The loop runs over a ToArray snapshot, so Grouping isn't enumerated while SetGrouping is
        // called. With null data, the result keeps all groupings cleared and the other settings at
        // their defaults.
        logic.Grouping.ToArray().ForEach(column => logic.SetGrouping(column, false));

        if (data != null)
        {
            data.Grouping?.ForEach(i => logic.SetGrouping((DrillTableColumn)i, true));

            // Symbols and styles are replaced only when present, so null stored values keep the
            // defaults of the new logic object.
            if (data.AssignedSymbols != null)
                logic.AssignedSymbols = data.AssignedSymbols.Select(i => i.ToObject()).ToArray();

            if (data.SymbolLineStyle != null)
                logic.SymbolLineStyle = data.SymbolLineStyle.ToObject();

            if (data.SymbolFontStyle != null)
                logic.SymbolFontStyle = data.SymbolFontStyle.ToObject();

            logic.SyncSymbolsWithPcb = data.SyncSymbolsWithPcb;

            logic.SymbolSizeUnlocked = data.SymbolSizeUnlocked;

            // Sizes of 0 or below are treated as not stored. A missing view size copies the table
            // size. For example, a DefaultSymbolSize of 2.5 with DefaultSymbolViewSize 0 sets both
            // to 2.5. If both are 0, the view size takes the logic object's own default table
            // size.
            if (data.DefaultSymbolSize > 0)
                logic.DefaultSymbolTableSize = data.DefaultSymbolSize;

            if (data.DefaultSymbolViewSize > 0)
                logic.DefaultSymbolViewSize = data.DefaultSymbolViewSize;
            else
                logic.DefaultSymbolViewSize = logic.DefaultSymbolTableSize;
        }
        return logic;
    }

    public static DrillTableLogicData ToData(this PdDrillTableLogic obj, IFillDataEnvironment environment)
    {
        DrillTableLogicData data = new DrillTableLogicData();
        // A null model yields a record with all fields at their defaults, which ToObject reads
        // back as no grouping and default sizes.
        if (obj != null)
        {
            data.Grouping = obj.Grouping.Select(i => (int)i)
                .ToArray();

            data.AssignedSymbols = obj.AssignedSymbols.Select(i => i.ToData()).ToArray();

            // Both styles are converted through FromObject with 0 as the second argument.
            data.SymbolLineStyle = LineStyleData.FromObject(obj.SymbolLineStyle, 0);

            data.SymbolFontStyle = FontStyleData.FromObject(obj.SymbolFontStyle, 0);

            data.SyncSymbolsWithPcb = obj.SyncSymbolsWithPcb;

            data.DefaultSymbolSize = obj.DefaultSymbolTableSize;
            data.DefaultSymbolViewSize = obj.DefaultSymbolViewSize;

            data.SymbolSizeUnlocked = obj.SymbolSizeUnlocked;
        }
        return data;
    }
}
