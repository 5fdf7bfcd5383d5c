/*
 * Extends a server view and an external form with one hidden call that returns the view's commands
 * object untyped, for the caller to cast.
 */
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace DXP;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDesignDataPanelView : IServerView, IExternalForm
{
    [DispId(3979)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetCommandsInterface();
}
