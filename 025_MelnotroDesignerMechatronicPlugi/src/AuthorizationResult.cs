/*
 * Holds the outcome of an authorization attempt. Success depends only on whether connection
 * parameters were supplied, so a null argument means failure.
 */
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    public class AuthorizationResult
    {
        public AuthorizationResult(ServerConnectionParameters connectionParameters)
        {
            Success = connectionParameters != null;
            ConnectionParameters = connectionParameters;
        }
        
        public bool Success { get; private set; }

        public ServerConnectionParameters ConnectionParameters { get; private set; }
    }
}
