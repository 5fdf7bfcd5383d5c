// The host's views for the collaboration UI (IUiViewsFactory: the MCAD add-ins resolve it at their start and give it
// their main window, 051's task pane imports it, 024's panel service takes its presence as "use the WPF UI"). Its panel
// control is the WinForms control 059's UiFactory hosts the WPF pane in; the add-ins have no dialog forms of their own,
// so it makes none (null: the factory shows its own windows). The main window is the owner of those windows. No part
// held the class; written from its callers.
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic
{
    [Export(typeof(IUiViewsFactory))]
    public class UiViewsFactory : IUiViewsFactory
    {
        public IntPtr MainWindow { get; set; }

        public object CreatePanelControl() => new UserControl { Dock = DockStyle.Fill };

        public object CreateUiDialogForm(UiFormType formType, object viewModel) => null;
    }
}
