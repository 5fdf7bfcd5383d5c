/*
 * View model behind a properties panel: it holds the edited items, UI, editing mode and unit
 * conversions, takes platform notifications, and can take focus.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;

public interface IPropertiesViewModel: INotifyPropertyChanged
{
    /// <summary>
    /// A separate event from the PropertyChanged event of INotifyPropertyChanged, though it uses
    /// the same handler type.
    /// </summary>
    event PropertyChangedEventHandler PropertyValuesChanged;

    void ReceiveDxpNotification(DXP.INotification notification);

    IEnumerable<DrawingDocumentItem> Items { get; set; }

    IDrawingDocumentUI Ui { get; }

    PropertiesEditingUiMode UiMode { get; }

    IMeasurementUnitConversionsProvider UnitConversionsProvider { get; }
    string ItemTypeName { get; }

    /// <summary>
    /// The public modifier on an interface member is allowed since C# 8 and has no effect here.
    /// </summary>
    public void SetFocus();
}
