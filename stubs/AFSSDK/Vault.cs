// Plain stand-in for the vault service client of the older server SDK (Melnotro.Sdk.DxpAppServer.VaultClient and its
// Melnotro.Sdk.DxpAppServer.VaultServiceProxy records), which no registry serves: reads the vault's description over
// REST at the vault service url it is made with, sending its session (SessionID). Only what the MCAD server layer calls.
using Melnotro.Sdk.DxpAppServer.VaultServiceProxy;

namespace Melnotro.Sdk.DxpAppServer.VaultServiceProxy
{
    /// <summary>The vault's description: its name and its parameter text ("Name=Value" entries).</summary>
    public class VaultInfo
    {
        public string GUID { get; set; }
        public string HRID { get; set; }
        public string Parameters { get; set; }
    }
}

namespace Melnotro.Sdk.DxpAppServer
{
    public class VaultClient : Melnotro.Rest.Http.RestHttpClient
    {
        public VaultClient(string serviceUrl) : base(serviceUrl, "1.0")
        {
        }

        public string SessionID { get; set; }

        public VaultInfo GetVaultInfo() =>
            ExecuteHttpCallAsync<VaultInfo>(BuildGetRequestMessage("vault/info", SessionID)).GetAwaiter().GetResult();
    }
}
