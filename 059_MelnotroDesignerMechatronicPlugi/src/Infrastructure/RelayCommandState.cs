namespace Melnotro.Designer.Mechatronic.Plugin.Infrastructure
{
    /// <summary>
    /// Whether a collaboration command (pull, push, sign-in work) is running; while it is, the views and the
    /// hosts' board handling refuse to start another (044's view models, 051's HostingService read it).
    /// </summary>
    public static class RelayCommandState
    {
        public static bool InProgress { get; set; }
    }
}
