/*
 * Converts transmission line tables between the model and their stored form, in both directions.
 * FromObject flattens each column into a TransmissionLineColumnData and maps colors, units,
 * alignments and styles to plain values, storing styles as resource ids. ToObject rebuilds the
 * table from those values. It then creates the full set of columns itself and overlays the saved
 * column settings onto them by column type, so TransmissionLineColumn.CreateAllColumns decides
 * which columns exist, not the saved list. Both directions finish by passing the inherited board
 * fields to the base class.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Data.Serialization.V1.Document.Page.Item.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Table;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

/// <summary>
/// Holds the saved settings of one table column. Type is the key that ToObject uses to find the
/// matching model column.
/// </summary>
[DataContract]
internal class TransmissionLineColumnData
{
	[DataMember]
	public double Width { get; set; }

	[DataMember]
	public bool Visible { get; set; }

	/// <summary>
	/// Holds the integer form written by ToDataV2, which is read back with
	/// ToObject&lt;HorizontalAlignment&gt;.
	/// </summary>
	[DataMember]
	public int Align { get; set; }

	[DataMember]
	public int Order { get; set; }

	[DataMember]
	public string Caption { get; set; }

	[DataMember]
	public int Type { get; set; }

	public static TransmissionLineColumnData FromObject(TransmissionLineColumn obj, IFillDataEnvironment environment)
	{
		return new TransmissionLineColumnData
		{
			Width = obj.Width,
			Visible = obj.Visible,
			Align = obj.Align.ToDataV2(),
			Order = obj.Order,
			Caption = obj.Caption,
			Type = obj.Type.ToDataV2()
		};
	}
}

[DataContract]
internal class TransmissionLineTableData : BoardSourceBaseData
{
	[DataMember]
	public PointData Location { get; set; }

	/// <summary>
	/// Private, so only FromObject fills it and only ToObject reads it. The data contract
	/// serializer still includes it because of DataMember.
	/// </summary>
	[DataMember]
	private TransmissionLineColumnData[] Columns { get; set; }

	[DataMember]
	public ColorData EvenRowColor { get; set; }

	[DataMember]
	public ColorData OddRowColor { get; set; }

	[DataMember]
	public bool ShowUnitNames { get; set; }

	[DataMember]
	public int Units { get; set; }

	[DataMember]
	public bool UseDocumentUnits { get; set; }

	[DataMember]
	public bool ShowDualUnits { get; set; }

	[DataMember]
	public int DualUnits { get; set; }

	[DataMember]
	public bool UseDocumentDualUnits { get; set; }

	[DataMember]
	public int ValuePrecision { get; set; }

	[DataMember]
	public int DualValuePrecision { get; set; }

	[DataMember]
	public int LineStyle { get; set; }

	/// <summary>
	/// Null stays null in both directions. On load, null leaves the table's own VisibleLines in
	/// place.
	/// </summary>
	[DataMember]
	public int[] VisibleLines { get; set; }

	[DataMember]
	public ColorData CaptionTextColor { get; set; }

	[DataMember]
	public ColorData RowsTextColor { get; set; }

	[DataMember]
	public bool CaptionUseDocumentFont { get; set; }

	[DataMember]
	public bool RowsUseDocumentFont { get; set; }

	[DataMember]
	public int CaptionFontStyle { get; set; }

	[DataMember]
	public int RowsFontStyle { get; set; }

	/// <summary>
	/// A missing Size loads as 0 by 0.
	/// </summary>
	[DataMember]
	public SizeData Size { get; set; }

	[DataMember]
	public int? HorizontalAlignment { get; set; }

	[DataMember]
	public int? VerticalAlignment { get; set; }

	public static TransmissionLineTableData FromObject(TransmissionLineTable obj, IFillDataEnvironment environment)
	{
		TransmissionLineTableData transmissionLineTableData = new TransmissionLineTableData
		{
			Location = obj.Location.ToData(),
			Columns = obj.Columns.Select((TransmissionLineColumn x) => TransmissionLineColumnData.FromObject(x, environment)).ToArray(),
			EvenRowColor = obj.EvenRowColor.ToData(),
			OddRowColor = obj.OddRowColor.ToData(),
			ShowUnitNames = obj.ShowUnitNames,
			Units = obj.Units.ToDataV2(),
			UseDocumentUnits = obj.UseDocumentUnits,
			ShowDualUnits = obj.ShowDualUnits,
			DualUnits = obj.DualUnits.ToDataV2(),
			UseDocumentDualUnits = obj.UseDocumentDualUnits,
			ValuePrecision = obj.ValuePrecision,
			DualValuePrecision = obj.DualValuePrecision,
			LineStyle = environment.LineStyleIdProvider.GetResourceId(obj.LineStyle)
		};
		// Select(x => x).ToArray() copies the lines into a new array, so the data does not share
		// the model's collection.
		transmissionLineTableData.VisibleLines = obj.VisibleLines?.Select((int x) => x).ToArray();
		transmissionLineTableData.CaptionTextColor = obj.CaptionTextColor.ToData();
		transmissionLineTableData.RowsTextColor = obj.RowsTextColor.ToData();
		transmissionLineTableData.CaptionUseDocumentFont = obj.CaptionUseDocumentFont;
		transmissionLineTableData.RowsUseDocumentFont = obj.RowsUseDocumentFont;
		transmissionLineTableData.CaptionFontStyle = environment.FontStyleIdProvider.GetResourceId(obj.CaptionFontStyle);
		transmissionLineTableData.RowsFontStyle = environment.FontStyleIdProvider.GetResourceId(obj.RowsFontStyle);
		transmissionLineTableData.Size = SizeData.FromObject(obj.Size);
		transmissionLineTableData.HorizontalAlignment = obj.HorizontalAlignment.ToDataV2();
		transmissionLineTableData.VerticalAlignment = obj.VerticalAlignment.ToDataV2();
		BoardSourceBaseData.FillData(transmissionLineTableData, obj, environment);
		return transmissionLineTableData;
	}

	public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
	{
		// Units and enums are read back with ToObject, and styles are fetched from the environment
		// by id. Both alignments default to Left and Top when the stored value is null.
		TransmissionLineTable transmissionLineTable = new TransmissionLineTable(Id)
		{
			Location = Location.ToObject(false),
			EvenRowColor = EvenRowColor.ToObject(),
			OddRowColor = OddRowColor.ToObject(),
			ShowUnitNames = ShowUnitNames,
			Units = Units.ToObject<MeasurementSystem>(),
			UseDocumentUnits = UseDocumentUnits,
			ShowDualUnits = ShowDualUnits,
			DualUnits = DualUnits.ToObject<MeasurementSystem>(),
			UseDocumentDualUnits = UseDocumentDualUnits,
			ValuePrecision = ValuePrecision,
			DualValuePrecision = DualValuePrecision,
			LineStyle = environment.GetLineStyle(LineStyle),
			CaptionTextColor = CaptionTextColor.ToObject(),
			RowsTextColor = RowsTextColor.ToObject(),
			CaptionUseDocumentFont = CaptionUseDocumentFont,
			RowsUseDocumentFont = RowsUseDocumentFont,
			CaptionFontStyle = environment.GetFontStyle(CaptionFontStyle),
			RowsFontStyle = environment.GetFontStyle(RowsFontStyle),
			HorizontalAlignment = HorizontalAlignment.ToObject(Contracts.HorizontalAlignment.Left),
			VerticalAlignment = VerticalAlignment.ToObject(Contracts.VerticalAlignment.Top),
			Size = Size?.ToObject() ?? new Size(0.0, 0.0)
		};
		// Columns are recreated rather than loaded, and they must be assigned before the loop
		// below reads them back.
		transmissionLineTable.Columns = TransmissionLineColumn.CreateAllColumns(false);
		if (VisibleLines != null)
		{
			// The saved integers are copied into a new ObservableCollection, which becomes the
			// table's collection.
			ObservableCollection<int> visibleLines = new ObservableCollection<int>();
			visibleLines.AddRange(VisibleLines);
			transmissionLineTable.VisibleLines = visibleLines;
		}
		TransmissionLineColumn[] columns = transmissionLineTable.Columns;
		foreach (TransmissionLineColumn column in columns)
		{
			// Finds the first saved column whose stored type equals this column's enum cast to
			// int. If none matches, the column keeps the settings CreateAllColumns gave it. Saved
			// columns whose type matches no created column are ignored, and if types repeat, only
			// the first one counts.
			TransmissionLineColumnData column2 = Columns.FirstOrDefault((TransmissionLineColumnData x) => x.Type == (int)column.Type);
			if (column2 != null)
			{
				column.Visible = column2.Visible;
				column.Width = column2.Width;
				column.Caption = column2.Caption;
				column.Align = column2.Align.ToObject<Contracts.HorizontalAlignment>();
				column.Order = column2.Order;
			}
		}
		// FillObject restores the inherited fields after the table-specific ones are set.
		FillObject(transmissionLineTable, environment);
		return transmissionLineTable;
	}
}
