using System.Collections.Generic;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Shows and cancels previews of design changes in a given indication context.
    /// </summary>
    public interface IChangeIndicationService
    {
        void ShowChangesPreview(IndicationContext context, IEnumerable<DesignChangeItem> changes);
        void CancelAllChangePreviews();

        /// <summary>Ends the change preview on the board of the context (items removed, animation stopped).</summary>
        void EndPreviewMode(IndicationContext context);
    }
}
