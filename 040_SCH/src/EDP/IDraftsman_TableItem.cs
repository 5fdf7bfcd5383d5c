/*
 * Exposes a table as a grid of text cells: read the column and row counts, then get or set a cell
 * by its X and Y indexes.
 */
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_TableItem : IDraftsman_DocumentItem
{
	[DispId(527240)]
	int GetState_ColumnCount();

	[DispId(527198)]
	int GetState_RowCount();

	[DispId(527180)]
	string GetState_CellText(int argX, int argY);

	[DispId(527131)]
	void SetState_CellText(int argX, int argY, string argValue);
}
