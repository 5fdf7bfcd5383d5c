using Belroza.RestSharpGraphQL;
using RestSharp;
using System.Threading.Tasks;

namespace Melnotro.Galvaria.Plugin.BelrozaAPI.Operations
{
    /// <summary>
    /// Exchanges a portal session id for a GraphQL access token.
    /// </summary>
    class GalvariaLoginOperation : BelrozaOperation<Models.BelrozaGraphQL.QueryManGalvariaLogin>
    {
        const string ManGalvariaLogin =
            "\r\n" +
            "query GalvariaLogin($gsid: ID!) {\r\n" +
            "  manGalvariaLogin(gsid: $gsid)\r\n" +
            "}\r\n";

        public GalvariaLoginOperation(string gsid)
            : base(ManGalvariaLogin, new
            {
                gsid
            })
        {
        }

        /// <summary>
        /// The result is the access token itself, so it must never reach the log.
        /// </summary>
        protected override bool LogResult => false;

        /// <summary>
        /// Skips the base client on purpose: it would ask BelrozaToken for a token, which would start
        /// this login again.
        /// </summary>
        protected override Task<RestClient> GetRestClientAsync()
            => Task.FromResult(new RestClient(BelrozaConfig.BaseUrl));
    }
}
