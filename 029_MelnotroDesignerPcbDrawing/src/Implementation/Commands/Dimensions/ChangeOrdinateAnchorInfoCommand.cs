/*
 * Overwrites the settings of one anchor of an ordinate dimension item with a given set, and puts
 * the earlier settings back on rollback. Values are copied into the item's existing info object,
 * so that object keeps its identity.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Dimensions.Ordinate;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.Dimensions
{
    internal class ChangeOrdinateAnchorInfoCommand : CommandBase
    {
        private readonly OrdinateDimensionsItem item;
        private readonly SnapAnchor dimensionAnchor;
        private readonly DimensionAnchorInfo newInfo;

        private DimensionAnchorInfo oldInfo;

        public ChangeOrdinateAnchorInfoCommand(OrdinateDimensionsItem item, SnapAnchor dimensionAnchor, DimensionAnchorInfo newInfo)
        {
            this.Document = item.Document;
            this.item = item;
            this.dimensionAnchor = dimensionAnchor;
            this.newInfo = newInfo;
        }

        public override void Execute()
        {
            var targetInfo = this.item.GetDimensionAnchorInfo(this.dimensionAnchor);

            // The snapshot is taken before the copy. newInfo itself is never modified, so a redo
            // can apply it again.
            this.oldInfo = targetInfo.Clone();
            this.newInfo.CopyTo(targetInfo);
        }

        public override void Rollback()
        {
            this.oldInfo.CopyTo(this.item.GetDimensionAnchorInfo(this.dimensionAnchor));
        }
    }
}
