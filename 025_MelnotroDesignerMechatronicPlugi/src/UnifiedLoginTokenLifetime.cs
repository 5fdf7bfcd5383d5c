/*
 * Decides from a JWT's expiry, read without signature validation, whether a token expires within a
 * margin.
 */
using System;
using System.IdentityModel.Tokens.Jwt;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    // Reads token expiry locally without validating the signature.
    internal static class UnifiedLoginTokenLifetime
    {
        /// <summary>
        /// True only when an expiry is known and falls at or before now plus margin. For example, a
        /// token expiring in 3 minutes with a 5-minute margin returns true. Blank tokens,
        /// unreadable tokens and tokens without an expiry return false.
        /// </summary>
        public static bool ExpiresWithin(string token, TimeSpan margin)
        {
            var expiresAtUtc = TryGetExpiresAtUtc(token);
            return expiresAtUtc.HasValue && expiresAtUtc.Value <= DateTime.UtcNow.Add(margin);
        }

        private static DateTime? TryGetExpiresAtUtc(string token)
        {
            if (string.IsNullOrWhiteSpace(token))
                return null;

            var handler = new JwtSecurityTokenHandler();
            if (!handler.CanReadToken(token))
                return null;

            try
            {
                var jwt = handler.ReadJwtToken(token);
                return jwt.ValidTo == DateTime.MinValue ? (DateTime?)null : jwt.ValidTo;
            }
            catch
            {
                return null;
            }
        }
    }
}
