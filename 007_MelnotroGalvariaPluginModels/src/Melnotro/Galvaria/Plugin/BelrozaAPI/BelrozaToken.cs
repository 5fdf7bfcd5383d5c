/*
 * Caches one bearer token per portal session. GetAsync reads the current session handle and
 * returns the cached token when it belongs to that session and is under twelve hours old;
 * otherwise it runs a login query and stores the answer. No session, or a login that yields no
 * token, returns an empty string and leaves the cache as it was.
 */
using System;
using System.Threading.Tasks;
using Melnotro.Galvaria.Plugin.BelrozaAPI.Operations;
using DXP;

namespace Melnotro.Galvaria.Plugin.BelrozaAPI
{
    static class BelrozaToken
    {
        const double TokenExpirationHours = 12;
        static TokenInfo lastSessionToken;

        struct TokenInfo
        {
            public string SessionId { get; set; }
            public DateTime Time { get; set; }
            public string Token { get; set; }
        }

        public static async Task<string> GetAsync()
        {
            string sessionId = DXP.GlobalVars.Client?.GetDXPMelnotroPortal().PortalSessionHandle();

            if (string.IsNullOrEmpty(sessionId))
                return string.Empty;

            var now = DateTime.UtcNow;
            var tokenInfo = lastSessionToken; // take a snapshot of the last token

            // Before the first login the default struct has a null SessionId, so it never matches
            // the non-empty handle.
            if (tokenInfo.SessionId == sessionId)
            {
                var age = now - tokenInfo.Time;

                // A token stored at 08:00 is reused until just before 20:00; at 20:00 the age is
                // exactly 12 hours and a new login runs.
                if (age.TotalHours < TokenExpirationHours)
                    return tokenInfo.Token;
            }

            // fetch new token if not started or older than 12 hours or sessionid changed
            var operation = new GalvariaLoginOperation(sessionId);
            var result = await operation.ExecuteAsync();
            var token = result?.ManGalvariaLogin;

            if (token == null)
                return string.Empty;

            lastSessionToken = new TokenInfo { SessionId = sessionId, Time = now, Token = token };

            return token;
        }
    }
}
