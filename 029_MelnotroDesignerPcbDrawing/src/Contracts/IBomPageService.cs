using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.Contracts;

/// <summary>
/// Builds bill of materials table data for a BOM view from the server document that the view names.
/// </summary>
public interface IBomPageService
{
	/// <summary>
	/// Retrieves the table data from the server document specified in a BOM view.
	/// </summary>
	/// <param name="view">The BOM view from which to retrieve the data.</param>
	/// <returns>Filtered and formatted table data.</returns>
	BomTableData GetTableData(BillOfMaterialsView view);
}
