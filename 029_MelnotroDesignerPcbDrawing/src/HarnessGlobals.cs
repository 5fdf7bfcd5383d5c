using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Settings shared by the harness drawing's items: the bill-of-materials options its component
    /// views and lists read the harness components with (every component of the source, fitted or not).
    /// </summary>
    public static class HarnessGlobals
    {
        public static BomOptions BomOptions { get; } = new BomOptions(BomDataSource.Board, "", BomViewMode.Consolidated, IncludeNotFittedState.All);
    }
}
