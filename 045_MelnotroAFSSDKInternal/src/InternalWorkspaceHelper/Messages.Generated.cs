// Message contracts of the internal workspace helper web service that WorkspaceHelperServiceSoapClient calls and no file declared; members are the ones the client sets and reads.
namespace Melnotro.AFSSDK.Internal.InternalWorkspaceHelper
{
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "AddUserToSubscription", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class AddUserToSubscriptionRequest
    {
        /// <summary>
        /// As a MessageHeader, UserCredentials travels in the SOAP header rather than inside the
        /// AddUserToSubscription wrapper, so the userid and password are carried apart from the
        /// body.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        /// <summary>
        /// Body members are written inside the wrapper in Order sequence: username, then nodeid,
        /// then IsAdministrator. Element names come from the field names as written, so renaming a
        /// field changes the wire name.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public string username;

        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public string nodeid;

        /// <summary>
        /// A bool is always present in the body; if left unset it goes out as false.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
        public bool IsAdministrator;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "AddUserToSubscriptionResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class AddUserToSubscriptionResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "RemoveUserFromSubscription", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class RemoveUserFromSubscriptionRequest
    {
        /// <summary>
        /// Credentials again go in the header, using the same UserCredentials type as the add
        /// request.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        /// <summary>
        /// Same username and nodeid pair as the add request, in the same order, but without the
        /// administrator flag.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public string username;

        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public string nodeid;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "RemoveUserFromSubscriptionResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class RemoveUserFromSubscriptionResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetTotalUserCount", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetTotalUserCountRequest
    {
        /// <summary>
        /// Header credentials plus one body member. Whatever count the service replies with is not
        /// mapped, because the response contract declares no members.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        /// <summary>
        /// nodeid is the only body element, at Order 0 inside the GetTotalUserCount wrapper.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public string nodeid;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetTotalUserCountResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetTotalUserCountResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetAssignedUserCount", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetAssignedUserCountRequest
    {
        /// <summary>
        /// Same shape as GetTotalUserCountRequest; only the wrapper name GetAssignedUserCount
        /// differs.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public string nodeid;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetAssignedUserCountResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetAssignedUserCountResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "AddUserToSubscriptionWithSessionID", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class AddUserToSubscriptionWithSessionIDRequest
    {
        /// <summary>
        /// Credentials go in the header here too, separate from the four body members below.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public string username;

        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public string nodeid;

        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
        public bool IsAdministrator;

        /// <summary>
        /// The first three body members keep Orders 0 to 2, exactly as in
        /// AddUserToSubscriptionRequest, and sessionID follows at Order 3. Moving it would change
        /// the element sequence the service receives.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 3)]
        public string sessionID;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "AddUserToSubscriptionWithSessionIDResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class AddUserToSubscriptionWithSessionIDResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetSpaceInformationDetailByNodeID", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetSpaceInformationDetailByNodeIDRequest
    {
        /// <summary>
        /// Credentials go in the header and the node id in the body, like the count requests.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public string nodeid;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetSpaceInformationDetailByNodeIDResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetSpaceInformationDetailByNodeIDResponse
    {
        /// <summary>
        /// The reply's GetSpaceInformationDetailByNodeIDResult element is read into this field. If
        /// the reply carries no such element, the field stays null, so readers need to check it
        /// before use.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public SpaceInformationDetail GetSpaceInformationDetailByNodeIDResult;
    }
}
