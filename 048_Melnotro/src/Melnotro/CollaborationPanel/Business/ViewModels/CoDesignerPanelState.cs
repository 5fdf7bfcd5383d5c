/*
 * Conditions the co-designer panel can be in, from no sign-in or workspace through license and
 * server limits to Connected.
 */
namespace Melnotro.CollaborationPanel.Business.ViewModels
{
    public enum CoDesignerPanelState
    {
        NoLoggedIn,
        UnavailableWorkspace,
        NoWorkspace,
        NotConnectionToWorkspace,
        ServerUnsupportsCollaboration,
        Connected,
        WipSharedProject,
        LicenseUnsupportsHarness,
        LicenseUnsupportsCollaboration,
        LocalWorkspace,
        UnsupportedConfiguration
    }
}
