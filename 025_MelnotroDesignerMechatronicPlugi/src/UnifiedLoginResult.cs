/*
 * Holds the four tokens of one sign-in and derives per-workspace copies from it.
 */
namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    // Authentication result retained by the plugin. Wire tokens remain opaque.
    internal sealed class UnifiedLoginResult
    {
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public string IdentityToken { get; set; }
        public string SecureToken { get; set; }

        /// <summary>
        /// Returns a new object that keeps this result's refresh and identity tokens but takes the
        /// given access and secure tokens; the original stays unchanged.
        /// </summary>
        public UnifiedLoginResult CloneWithSessionTokens(string accessToken, string secureToken)
        {
            return new UnifiedLoginResult
            {
                AccessToken = accessToken,
                RefreshToken = RefreshToken,
                IdentityToken = IdentityToken,
                SecureToken = secureToken
            };
        }
    }
}
