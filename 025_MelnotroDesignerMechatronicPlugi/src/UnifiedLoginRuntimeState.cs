namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    // Client-side Unified Login endpoints and source token kept for the current session.
    internal sealed class UnifiedLoginRuntimeState
    {
        /// <summary>
        /// Endpoints and the source result are kept together, so a later workspace switch can
        /// exchange without discovering again.
        /// </summary>
        public UnifiedLoginEndpoints Endpoints { get; set; }
        public UnifiedLoginResult SourceResult { get; set; }
    }
}
