/*
 * Keeps a single properties panel form and remembers the document whose items it currently shows.
 * Showing items records the document first and then creates the panel on first use, if a UI
 * exists, before handing it the document and items. Stopping clears the panel only for the
 * document that is being edited. Notifications and focus requests go to the panel only once it
 * exists. Property change commands are built independently of the panel.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using DXP;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UIWpf;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties
{
    /// <summary>
    /// Shows the selected items of the active document (or, with nothing selected, the document's
    /// options) in the host panel "PcbDrawingProperties", built on first use around the WPF properties
    /// panel; property edits of the panel become undoable property change commands.
    /// </summary>
    [Export(typeof(IPropertiesEditingService))]
    internal class PropertiesEditingService : IPropertiesEditingService
    {
        public const string PanelName = "PcbDrawingProperties";

        [Import]
        private IComponentCompositionService componentCompositionService = null;

        [Import]
        private IUiService uiService = null;

        private PropertiesPanelForm panelForm;
        private DrawingDocument currentDocument;

        public void Initialize()
        {
        }

        public void ShowPropertiesEditingUiForDrawingItems(DrawingDocument document, IEnumerable<DrawingDocumentItem> items, bool forceUpdateProperties)
        {
            // The document is recorded even when no panel can be created, so
            // GetCurrentEditingDocument still reports it in no-UI mode.
            currentDocument = document;
            EnsurePanel()?.UpdateSource(document, items, forceUpdateProperties);
        }

        public void StopPropertiesEditingUiForDocument(DrawingDocument document)
        {
            // A stop request for any other document leaves the current document and the panel's
            // contents untouched.
            if (currentDocument != document)
            {
                return;
            }

            currentDocument = null;
            // Passing a null document and null items empties the panel, but the form itself is
            // kept and reused by the next show.
            panelForm?.UpdateSource(null, null, false);
        }

        public DrawingDocument GetCurrentEditingDocument()
        {
            return currentDocument;
        }

        public Contracts.ICommand GetPropertiesChangeCommandForDrawingItem(DrawingDocumentItem item, string propertyName, object value)
        {
            // This only builds the command and reads the document from the item, so the item must
            // not be null.
            return new ObjectPropertyChangeCommand
            {
                Object = item,
                Document = item.Document,
                PropertyName = propertyName,
                Value = value
            };
        }

        public void PropagateDxpNotification(INotification notification)
        {
            panelForm?.PropagateDxpNotification(notification);
        }

        public void SetFocus()
        {
            panelForm?.SetFocus();
        }

        /// <summary>
        /// The panel exists only with a UI; it is created and added to the host once.
        /// </summary>
        private PropertiesPanelForm EnsurePanel()
        {
            // This returns the existing form, or null in no-UI mode or without a server module,
            // which is why every caller uses the null-conditional call.
            if (panelForm != null || uiService == null || uiService.NoUiMode || uiService.DxpServerModule == null)
            {
                return panelForm;
            }

            var panel = new PropertiesPanelWpf();
            // The panel's imports are satisfied before the form is initialized with it, so its
            // imported services are already set when the form takes it in.
            componentCompositionService.SatisfyImportsOnce(panel);
            panelForm = new PropertiesPanelForm();
            panelForm.InitializePanel(panel);
            // The view is registered with the host only once, because every later call returns at
            // the guard above.
            uiService.DxpServerModule.AddServerView(new PropertiesPanelView(panelForm));
            return panelForm;
        }

        private class PropertiesPanelView : ServerPanelView
        {
            /// <summary>
            /// The view is registered under PanelName and given the caption "Properties".
            /// </summary>
            public PropertiesPanelView(ServerPanelForm panelForm) : base(panelForm, PanelName, "Properties")
            {
            }
        }
    }
}
