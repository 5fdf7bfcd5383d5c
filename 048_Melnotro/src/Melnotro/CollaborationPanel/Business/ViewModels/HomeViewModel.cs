namespace Melnotro.CollaborationPanel.Business.ViewModels
{
    /// <summary>
    /// Home view states by project kind and connection.
    /// </summary>
    public enum HomeViewModelState
    {
        Disconnected,
        NonPcbProject,
        RegularProject,
        AnotherWorkspaceProject,
        ConnectedProject,
        WipSharedProject,
        NoHistory
    }

    /// <summary>
    /// View mode applies to connected projects only.
    /// </summary>
    public enum ConnectedProjectViewMode
    {
        DefaultMode,
        HistoryMode
    }
}
