/*
 * Undoable command that replaces the document's bill-of-materials logic with the given instance.
 * Execute first stores the result of Clone() on the current logic, and Rollback assigns that
 * stored value back to the document.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.BillOfMaterials
{
    using Contracts;
    using Interfaces.Data.Document.Board.BillOfMaterials;

    internal class SetBomProjectLogicConfigurationsCommand : CommandBase
    {
        private BillOfMaterialsLogic oldLogic;

        public SetBomProjectLogicConfigurationsCommand(DrawingDocument document, BillOfMaterialsLogic logic)
        {
            this.Document = document;
            this.Logic = logic;
        }

        public BillOfMaterialsLogic Logic { get; set; }

        public override void Execute()
        {
            // The previous logic is captured on every Execute, not in the constructor, so a redo
            // records whatever logic the document holds at that moment.
            oldLogic = this.Document.BillOfMaterialsLogic.Clone();
            this.Document.BillOfMaterialsLogic = this.Logic;
        }

        public override void Rollback()
        {
            this.Document.BillOfMaterialsLogic = oldLogic;
        }
    }
}
