using System.ServiceModel;

namespace Melnotro.AFSSDK.Internal.InternalClients.IDS
{
    /// <summary>
    /// Provides methods for working with the IDS web service API
    /// </summary>
    public class IDSInternalOperationsClient : IDSInternalClient
    {
        /// <summary>
        /// Default batch size for query operations
        /// </summary>
        public const int DefaultBatchSize = 500;

        /// <summary>
        /// The current global session id for the current internal user
        /// used to work with the AFS API as an administrator.
        /// </summary>
        public string GlobalSessionID { get; set; } = string.Empty;

        /// <summary>
        /// Method that will automatically configure the binding objects
        /// based on the serviceUrl
        /// </summary>
        /// <param name="serviceUrl">The url of the IDS service</param>
        public IDSInternalOperationsClient(string serviceUrl) 
            : base(WcfUtils.CreateBindingByUrl(serviceUrl), new EndpointAddress(serviceUrl))
        {
            // Applies the shared default endpoint behaviors after the base constructor has built
            // the endpoint from the URL-derived binding and address.
            ClientUtils.SetDefaultBehaviors(this.Endpoint, "IDSInternalClient");
        }

        #region Custom Group API

        /// <summary>
        /// Looks groups up by name within an account; passes null for the id list so only the name
        /// and account narrow the query.
        /// </summary>
        public IDS_QueryGroups QueryGroupDetails(string sessionId, string groupName, string accountId, int batchSize = DefaultBatchSize, int recordLocator = 0)
        {
            return this.QueryGroupDetails(sessionId, groupName, null, accountId, batchSize, recordLocator);
        }

        /// <summary>
        /// Looks groups up by id only; name and account are passed as null. Defaults fetch the
        /// first batch of 500 records.
        /// </summary>
        public IDS_QueryGroups QueryGroupDetails(string sessionId, string[] groupIds, int batchSize = DefaultBatchSize, int recordLocator = 0)
        {
            return this.QueryGroupDetails(sessionId, null, groupIds, null, batchSize, recordLocator);
        }

        /// <summary>
        /// Starts from the first page by passing a null record locator.
        /// </summary>
        public IDS_QueryGroupMemberships QueryGroupMembershipDetails(string sessionId, IDS_GroupMembershipFilter filter)
        {
            return this.QueryGroupMembershipDetails(sessionId, filter, null);
        }

        #endregion
    }
}
