using System.Collections.Generic;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;

public interface IPropertiesPanel
{
    /// <summary>
    /// When initialized it should be placed into HostPanel
    /// </summary>
    System.Windows.Forms.Control HostPanel { get; }

    /// <summary>
    /// Items that are currently selected and targets for property changes
    /// </summary>
    IEnumerable<DrawingDocumentItem> Items { get; }

    /// <summary>
    /// Document which is editing now
    /// </summary>
    DrawingDocument Document { get; }

    /// <summary>
    /// Allows panel to receive dxp notifications (f.e. dark theme switch)
    /// </summary>
    void ReceiveDxpNotification(DXP.INotification notification);

    /// <summary>
    /// forceUpdateProperties rebuilds the properties even when the document and items are
    /// unchanged.
    /// </summary>
    void UpdateSource(DrawingDocument document, IEnumerable<DrawingDocumentItem> items, bool forceUpdateProperties);

    /// <summary>
    /// Set focus on the properties panel, to ensure keyboard navigation and shortcuts work correctly.
    /// </summary>
    void SetFocus();
}
