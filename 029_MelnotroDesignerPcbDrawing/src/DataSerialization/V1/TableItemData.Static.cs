/*
 * Declares the stored shape of a table item and the save direction, ToData, which reads a
 * TableItem into one TableItemData. ToData writes the cell grid twice: once as the Rows array and
 * once as a Payload string from Table18CompatabilityHelper. It also writes each non-null child
 * element alongside the flat title fields. FillObject in the other part of this class can then
 * rebuild the table from whichever form it finds. Fonts and line styles are stored as ids obtained
 * from the environment, and FillData adds the inherited rectangle fields last.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract(Name = "Table")]
internal partial class TableItemData : RectangleDocumentItemData
{
	/// <summary>
	/// Holds the table's child elements. Children whose ToData returns null are left out when
	/// saving.
	/// </summary>
	[DataMember]
	public IEnumerable<ElementItemData> ElementItems { get; set; }

	[ObsoleteV16]
	[DataMember]
	public bool IsShowTitle { get; set; }

	[ObsoleteV16]
	[DataMember]
	public string Title { get; set; }

	[ObsoleteV16]
	[DataMember]
	public int TitleFontStyleId { get; set; }

	[DataMember]
	public bool UseDocumentFont { get; set; }

	/// <summary>
	/// When loading, an id that the font provider does not contain leaves the table's text font as
	/// constructed.
	/// </summary>
	[DefaultValue(-1)]
	[DataMember]
	public int TextFontId { get; set; }

	[ObsoleteV16]
	[DataMember]
	public bool UseDocumentFontForTitle { get; set; }

	[ObsoleteV16]
	[DataMember]
	public ColorData TitleTextColor { get; set; }

	[DataMember]
	public ColorData TextColor { get; set; }

	[ObsoleteV18]
	[DataMember]
	public string Payload { get; set; }

	[DataMember]
	public int InnerLineStyleId { get; set; }

	[DataMember]
	public int HorizontalTextAlignment { get; set; }

	[DataMember]
	public int VerticalTextAlignment { get; set; }

	[DataMember]
	public double ColumnWidth { get; set; }

	[DataMember]
	public double RowHeight { get; set; }

	[DataMember]
	public double CellPaddingVertical { get; set; }

	[DataMember]
	public double CellPaddingHorizontal { get; set; }

	/// <summary>
	/// The private setter still lets ToData's initializer and the data contract serializer assign
	/// the value.
	/// </summary>
	[DataMember]
	public ColorData CellBackgroundColor { get; private set; }

	/// <summary>
	/// A row-major grid. For a table with 2 rows and 3 columns, Rows has length 2 and each inner
	/// array has length 3, with Rows[y][x] taken from GetCell(x, y).
	/// </summary>
	[DataMember]
	public TableCellData[][] Rows { get; set; }

	/// <summary>
	/// Null when not stored. Loading then uses Left for this value and Top for VerticalAlignment.
	/// </summary>
	[DataMember]
	public int? HorizontalAlignment { get; set; }

	[DataMember]
	public int? VerticalAlignment { get; set; }

	public static TableItemData ToData(TableItem obj, IFillDataEnvironment environment)
	{
		// obj.Title is dereferenced for the flat title fields, so the table must have a title
		// element when it is saved.
		TableItemData tableItemData = new TableItemData
		{
			ElementItems = obj.Children.Select((IElementItem item) => item.ToData(environment)).Where((ElementItemData itemData) => itemData != null).ToArray(),
			Rect = RectData.FromObject(obj.Rect),
			Payload = Table18CompatabilityHelper.GetTableXaml(obj, environment),
			TextColor = ColorData.FromObject(obj.TextColor),
			UseDocumentFont = obj.UseDocumentFont,
			ColumnWidth = obj.ColumnWidth,
			RowHeight = obj.RowHeight,
			CellPaddingVertical = obj.CellPaddingVertical,
			CellPaddingHorizontal = obj.CellPaddingHorizontal,
			CellBackgroundColor = ColorData.FromObject(obj.CellBackgroundColor),
			HorizontalTextAlignment = obj.HorizontalTextAlignment.ToDataV2(),
			VerticalTextAlignment = obj.VerticalTextAlignment.ToDataV2(),
			InnerLineStyleId = environment.GetResourceId(obj.InnerLineStyle),
			TextFontId = environment.GetResourceId(obj.TextFont),
			HorizontalAlignment = obj.HorizontalAlignment.ToDataV2(),
			VerticalAlignment = obj.VerticalAlignment.ToDataV2(),
			Rows = Enumerable.Range(0, obj.RowsCount).Select((int y) => Enumerable.Range(0, obj.ColumnsCount).Select((int x) => TableCellData.ToData(obj.GetCell(x, y), environment)).ToArray()).ToArray(),
			Title = obj.Title.Title,
			IsShowTitle = obj.Title.IsShow,
			UseDocumentFontForTitle = obj.Title.UseDocumentFont,
			TitleFontStyleId = environment.GetResourceId(obj.Title.FontStyle),
			TitleTextColor = obj.Title.TextColor.ToData()
		};
		FillData(tableItemData, obj, environment);
		return tableItemData;
	}
}
