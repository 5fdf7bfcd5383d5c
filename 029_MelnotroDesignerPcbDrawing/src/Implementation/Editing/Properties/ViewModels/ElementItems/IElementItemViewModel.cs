/*
 * Contract for a property view model bound to a settable set of element items. It raises
 * INotifyPropertyChanged and exposes the document UI it works with.
 */
using System.Collections.Generic;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.ElementItems
{
    public interface IElementItemViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        IEnumerable<IElementItem> Models { get; set; }

        IDrawingDocumentUI Ui { get; }
    }
}
