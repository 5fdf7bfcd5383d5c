/*
 * Combines a selector of DrawingDocumentItem with access to CounterLogic. It adds an
 * ElementItemSelector, so one object exposes both document item selection and element item
 * selection.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Interfaces;
using System.ComponentModel;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Selection
{
    public interface ISelectionManager : ICounterLogicProvider, ISelector<DrawingDocumentItem>
    {
        ElementItemSelector ElementItemsSelector { get; }
    }
}
