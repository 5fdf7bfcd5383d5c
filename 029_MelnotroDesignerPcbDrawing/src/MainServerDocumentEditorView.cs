/*
 * Hosts a drawing document's UI in a DXP server document view. The constructor hands the UI's
 * server form to the base view and caches its action sets. Focus changes are forwarded to the UI
 * as document activation, and Dispose releases the UI.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using DXP;
using System;
using System.Runtime.InteropServices;
#pragma warning disable CS1591
namespace Melnotro.Designer.PcbDrawing
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class MainServerDocumentEditorView : ServerDocumentEditorView, IDisposable
    {
        public MainServerDocumentEditorView(IDrawingDocumentUI ui, string argViewName, IServerDocument argOwnerDocument)
            : base(ui.DxpServerForm, argViewName, argOwnerDocument)
        {
            this.UI = ui;
            // The action objects are read from the UI once, here, and kept for the view's
            // lifetime.
            this.Actions = ui.Actions;
            this.TableActions = ui.TableActions;
        }
        public void Dispose()
        {
            if (UI != null)
            {
                UI.Dispose();
                // Clearing the reference makes a second Dispose call do nothing.
                UI = null;
            }
        }
        public IDrawingDocumentUI UI { get; private set; }
        public IDrawingDocumentActions Actions { get; private set; }
        public IDrawingDocumentTableActions TableActions { get; private set; }
        protected override void SetFocusImpl()
        {
            // The base view handles focus first, then the UI is told that its document became
            // active.
            base.SetFocusImpl();

            UI.OnDocumentActivated();
        }
    }
}
#pragma warning restore CS1591
