using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// Entry of a component choice list: the designator that is stored and the caption that is shown
    /// (an empty designator with its own caption stands for "all components").
    /// </summary>
    public class ComponentListItemViewModel
    {
        public ComponentListItemViewModel(BoardComponent component)
            : this(component.Designator, component.Designator)
        {
        }

        public ComponentListItemViewModel(string designator, string caption)
        {
            Designator = designator;
            Caption = caption;
        }

        public string Designator { get; }

        public string Caption { get; }

        public override string ToString() => Caption;
    }
}
