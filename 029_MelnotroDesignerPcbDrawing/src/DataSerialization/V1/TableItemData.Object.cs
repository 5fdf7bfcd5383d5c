/*
 * Rebuilds a TableItem from its stored data. ToObject creates the item with the saved Id, and
 * FillObject first fills the base rectangle fields, then restores child elements, a title, fonts,
 * the cell grid and layout settings. Cell contents come from the first usable source among the
 * Rows grid, the Payload string and a single empty cell. Fonts and line styles are looked up by id
 * through the environment's providers, and unset widths, heights and colors fall back to
 * TableItem.State.Default.
 */
using System;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Table;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

internal partial class TableItemData
{
	public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
	{
		TableItem tableItem = new TableItem(Id);
		FillObject(tableItem, environment);
		return tableItem;
	}

	protected override void FillObject(DrawingDocumentItem obj, IFillObjectEnvironment environment)
	{
		base.FillObject(obj, environment);
		TableItem.State @default = TableItem.State.Default;
		TableItem tableObj = (TableItem)obj;
		if (ElementItems != null)
		{
			foreach (ElementItemData elementItemData in ElementItems)
			{
				Implementation.Model.Graphics.IElementItem child = elementItemData.ToObject(environment);
				tableObj.AddChild(child);
			}
		}
		// This check runs after the children are added. If the table still has no Title, one is
		// built from the flat title properties, so a loaded table gets a title element.
		if (tableObj.Title == null)
		{
			LinkedTextElementItem linkedTextElementItem = new LinkedTextElementItem("Title")
			{
				IsShow = IsShowTitle,
				Title = Title,
				UseDocumentFont = UseDocumentFont
			};
			// If the provider does not contain the id, the new title's font is simply left unset.
			if (environment.FontStyleProvider.Contains(TitleFontStyleId))
			{
				linkedTextElementItem.FontStyle = environment.FontStyleProvider.GetResource(TitleFontStyleId);
			}
			if (TitleTextColor != null)
			{
				linkedTextElementItem.TextColor = TitleTextColor.ToObject();
			}
			tableObj.AddChild(linkedTextElementItem);
		}
		// This must run before the Payload branch below, because GetTableCells builds its cells
		// with tableObj.TextFont.
		if (environment.FontStyleProvider.Contains(TextFontId))
		{
			tableObj.TextFont = environment.FontStyleProvider.GetResource(TextFontId) ?? TableItem.State.Default.TextFont.Clone();
		}
		if (Rows?.Any() ?? false)
		{
			// Rows is stored row-major, so Rows[y][x] is row y, column x. Each cell is converted
			// with the table as its owner.
			tableObj.Rows = Enumerable.Range(0, Rows.Length).Select((int y) => Enumerable.Range(0, Rows[y].Length).Select((int x) => Rows[y][x].ToObject(tableObj, environment)).ToArray()).ToArray();
		}
		else if (!string.IsNullOrEmpty(Payload))
		{
			tableObj.Rows = Table18CompatabilityHelper.GetTableCells(Payload, tableObj.TextFont);
		}
		else
		{
			tableObj.Rows = Table18CompatabilityHelper.GetEmptyCell(tableObj);
		}
		tableObj.TextColor = TextColor?.ToObject() ?? @default.TextColor;
		tableObj.UseDocumentFont = UseDocumentFont;
		// Values within 1E-05 of zero count as unset. A stored ColumnWidth of 0 takes the default
		// width, while 0.5 is kept.
		tableObj.ColumnWidth = ((Math.Abs(ColumnWidth) > 1E-05) ? ColumnWidth : @default.ColumnWidth);
		tableObj.RowHeight = ((Math.Abs(RowHeight) > 1E-05) ? RowHeight : @default.RowHeight);
		// Paddings have no fallback, so a stored 0 stays 0.
		tableObj.CellPaddingVertical = CellPaddingVertical;
		tableObj.CellPaddingHorizontal = CellPaddingHorizontal;
		tableObj.CellBackgroundColor = CellBackgroundColor?.ToObject() ?? @default.CellBackgroundColor;
		// The text alignments have no fallback. The nullable table alignments below default to
		// Left and Top when they are absent.
		tableObj.HorizontalTextAlignment = HorizontalTextAlignment.ToObject<Contracts.HorizontalAlignment>();
		tableObj.VerticalTextAlignment = VerticalTextAlignment.ToObject<Contracts.VerticalAlignment>();
		tableObj.HorizontalAlignment = HorizontalAlignment.ToObject<Contracts.HorizontalAlignment>(Contracts.HorizontalAlignment.Left);
		tableObj.VerticalAlignment = VerticalAlignment.ToObject<Contracts.VerticalAlignment>(Contracts.VerticalAlignment.Top);
		// If the provider does not know the id, the table keeps the inner line style it was
		// constructed with.
		if (environment.LineStyleProvider.Contains(InnerLineStyleId))
		{
			tableObj.InnerLineStyle = environment.LineStyleProvider.GetResource(InnerLineStyleId);
		}
	}
}
