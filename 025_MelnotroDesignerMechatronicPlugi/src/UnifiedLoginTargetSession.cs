using Melnotro.AFSSDK.Data.IDS;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    // Associates a target-specific Unified Login session with its IDS login result.
    internal sealed class UnifiedLoginTargetSession
    {
        /// <summary>
        /// The IDS login result is kept with both the exchanged session tokens and the source
        /// tokens they came from.
        /// </summary>
        public IDSLoginResult LoginResult { get; set; }
        public UnifiedLoginResult SessionResult { get; set; }
        public UnifiedLoginResult SourceResult { get; set; }
    }
}
