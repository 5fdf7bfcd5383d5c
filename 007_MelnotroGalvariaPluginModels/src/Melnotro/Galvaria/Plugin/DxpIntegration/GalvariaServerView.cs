using DXP;

namespace Melnotro.Galvaria.Plugin.DxpIntegration;

/// <summary>
/// The Galvaria host panel view (written from GalvariaServerModule, which builds it around a
/// GalvariaHostPanelForm and listens to VisibilityChanged to set up its first state).
/// </summary>
public class GalvariaServerView : ServerPanelView
{
    public GalvariaServerView(GalvariaHostPanelForm argFrm, string argViewName, string argCaption)
        : base(argFrm, argViewName, argCaption)
    {
        argFrm.VisibleChanged += (sender, e) => VisibilityChanged?.Invoke(this, e);
    }

    public event EventHandler? VisibilityChanged;
}

/// <summary>
/// Hidden view the module adds to each open PCB document (name "GalvariaListenerPanel"), written from the
/// module's calls: it is tied to the project's view model while the board is open and let go on Unload.
/// </summary>
public class PcbEventsListenerServerView : ServerPanelView
{
    public PcbEventsListenerServerView(GalvariaHostPanelForm argFrm, string argViewName, IServerDocument serverDocument)
        : base(argFrm, argViewName, argViewName)
    {
        ServerDocument = serverDocument;
    }

    public IServerDocument ServerDocument { get; }

    public UI.Infrastructure.ViewModels.IProjectViewModel? ProjectViewModel { get; private set; }

    public void Initialize(UI.Infrastructure.ViewModels.IProjectViewModel projectViewModel)
    {
        ProjectViewModel = projectViewModel;
    }

    public void Unload()
    {
        ProjectViewModel = null;
    }

    /// <summary>
    /// Changes on the board bring the project's connection state up to date.
    /// </summary>
    protected override void ReceiveNotificationImpl(INotification argNotification)
    {
        ProjectViewModel?.UpdateConnectionState();
    }
}

/// <summary>
/// Host theme colours for the WinForms panels (written from GalvariaHostPanelForm's use); the host theme
/// gives colours as BGR integers.
/// </summary>
public static class DxpThemeManager
{
    public static System.Drawing.Color ColorPanelBody => GetThemeColor("PanelBody", System.Drawing.SystemColors.Control);

    private static System.Drawing.Color GetThemeColor(string name, System.Drawing.Color fallback)
    {
        var theme = (GlobalVars.Client as IUIThemeManager)?.CurrentUITheme();
        if (theme == null || !theme.GetThemeColor(name, out var bgr)) return fallback;
        return System.Drawing.Color.FromArgb(bgr & 0xFF, (bgr >> 8) & 0xFF, (bgr >> 16) & 0xFF);
    }
}
