/*
 * Adds an anchor to an ordinate dimension item or removes one, as an undoable command. The add
 * flag picks which of the two Execute does, and Rollback does the other. Removal snapshots the
 * anchor's info first, so undo restores the anchor's settings as well as the anchor.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Dimensions.Ordinate;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.Dimensions
{
    internal class AddOrRemoveOrdinateAnchorCommand : CommandBase
    {
        private readonly SnapAnchor anchor;
        private readonly bool add;

        private DimensionAnchorInfo oldInfo;

        public AddOrRemoveOrdinateAnchorCommand(DrawingDocument document, OrdinateDimensionsItem item, SnapAnchor anchor,
            bool add)
            : base(document)
        {
            this.anchor = anchor;
            this.add = add;
            Item = item;
        }

        public OrdinateDimensionsItem Item { get; private set; }

        public override void Execute()
        {
            if (this.add)
            {
                this.Item.AddAnchor(this.anchor);
            }
            else
            {
                // The clone is taken before removal, while the info still exists, so Rollback
                // keeps a copy that the removal cannot affect.
                this.oldInfo = this.Item.GetDimensionAnchorInfo(this.anchor).Clone();
                this.Item.RemoveAnchor(this.anchor);
            }
        }

        public override void Rollback()
        {
            if (this.add)
            {
                this.Item.RemoveAnchor(this.anchor);
            }
            else
            {
                this.Item.AddAnchor(this.anchor);
                this.oldInfo.CopyTo(this.Item.GetDimensionAnchorInfo(this.anchor));
            }
        }
    }
}
