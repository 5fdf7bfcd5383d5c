namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// An instance of such an object is provided to the client application (such as
    /// AD or SWPCB). It provides an ability to create viewmodels with client application-specific
    /// customized by way of subclassing. It is supposed to provide all necessery client-app-specific
    /// context about the execution environment (such as the window handle of the application's
    /// main window) that can't be easily provided otherwise.
    /// </summary>
    public interface IUiViewsFactory
    {
        /// <summary>
        /// Creates a view (a class derived from Control) to be used as a panel control.
        /// </summary>
        object CreatePanelControl();

        /// <summary>
        /// Creates a view (a class derived from Form) to be used as a modal dialog.
        /// </summary>
        object CreateUiDialogForm ( UiFormType formType, object viewModel );

        /// <summary>
        /// Window handle of the application's main window, the owner of the dialogs the views open.
        /// </summary>
        System.IntPtr MainWindow { get; set; }
    }
}
