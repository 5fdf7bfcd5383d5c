/*
 * Adds Item to Page's item collection or removes it from there, as an undoable command where Add
 * picks the direction and Rollback performs the opposite action.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Collections.Generic;

namespace Melnotro.Designer.PcbDrawing
{
    public class AddOrRemoveDocumentItemCommand : CommandBase
    {
        public DrawingDocumentPage Page { get; set; }

        public DrawingDocumentItem Item { get; set; }

        public bool Add { get; set; }

        private void DoAdd()
        {
            this.Page.Items.Add(Item);
        }


        private void DoRemove()
        {
            this.Page.Items.Remove(Item);
        }


        public override void Execute()
        {
            if (Add)  DoAdd();
            else DoRemove();
        }

        public override void Rollback()
        {
            if (Add) DoRemove();
            else DoAdd();
        }
    }
}
