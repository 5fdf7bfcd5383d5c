/*
 * Sets the zero line length of an ordinate dimension item to a new value, and restores the earlier
 * value on rollback.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Dimensions.Ordinate;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.Dimensions
{
    /// <summary>
    /// Command for change distance from ordinate point to ordinate dimension.
    /// </summary>
    internal class ChangeOrdinateZeroLineDistanceCommand : CommandBase
    {
        private double oldDistance;

        public ChangeOrdinateZeroLineDistanceCommand(OrdinateDimensionsItem item, double newDistance, DrawingDocument document)
            : base(document)
        {
            Item = item;
            NewDistance = newDistance;
        }

        public OrdinateDimensionsItem Item { get; private set; }

        public double NewDistance { get; private set; }

        public override void Execute()
        {
            // The old value is read at Execute time. A redo after a rollback therefore records the
            // value current then, not one from construction.
            oldDistance = Item.ZeroLineLength;
            Item.ZeroLineLength = NewDistance;
        }

        public override void Rollback()
        {
            Item.ZeroLineLength = oldDistance;
        }
    }
}
