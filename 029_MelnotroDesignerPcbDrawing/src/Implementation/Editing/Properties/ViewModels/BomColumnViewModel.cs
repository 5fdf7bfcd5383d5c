using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// Entry of a bill-of-materials column choice list (a callout's component parameter).
    /// </summary>
    public class BomColumnViewModel
    {
        public BomColumnViewModel(BomColumn column)
        {
            Column = column;
        }

        public BomColumn Column { get; }

        public string Caption => Column.ToString();

        public override string ToString() => Caption;
    }
}
