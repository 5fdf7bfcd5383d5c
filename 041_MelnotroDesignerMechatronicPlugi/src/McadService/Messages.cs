// Message contracts of the MCAD collaboration service (IMcadService, namespace http://tempuri.org) that
// McadServiceClient sends and receives: each operation's request wraps its request body under the operation's
// name, each response wraps its response body under "<operation>Response". Written from McadServiceClient's use
// (inValue.<Operation> = body; retVal.<Name>Response1) and the body types beside this file.
namespace Melnotro.Designer.Mechatronic.Plugin.Server.McadService {

    /// <summary>
    /// Unwrapped, so WCF writes the single body member itself as the SOAP body's child element,
    /// named after the field; renaming GetRevisionsCount without setting Name changes the element
    /// the service receives.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetRevisionsCountRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public GetRevisionsCountRequestBody GetRevisionsCount;
        /// <summary>
        /// Leaves the body null; a caller using this constructor must assign GetRevisionsCount
        /// before sending, or the request carries no body element.
        /// </summary>
        public GetRevisionsCountRequest() {
        }
        public GetRevisionsCountRequest(GetRevisionsCountRequestBody GetRevisionsCount) {
            this.GetRevisionsCount = GetRevisionsCount;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetRevisionsCountResponse {
        /// <summary>
        /// A field cannot share its class's name in C#, so it carries the suffix 1 and Name
        /// restores the reply element GetRevisionsCountResponse; without Name the reader would
        /// expect GetRevisionsCountResponse1 and not match the reply.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetRevisionsCountResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetRevisionsCountResponseBody GetRevisionsCountResponse1;
        public GetRevisionsCountResponse() {
        }
        /// <summary>
        /// Wraps an already built body, so a reply can be made in one step instead of through the
        /// parameterless constructor plus an assignment.
        /// </summary>
        public GetRevisionsCountResponse(GetRevisionsCountResponseBody GetRevisionsCountResponse1) {
            this.GetRevisionsCountResponse1 = GetRevisionsCountResponse1;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class PullRequest {
        /// <summary>
        /// The field name Pull is the element name of the request body, following the same
        /// unwrapped rule as GetRevisionsCountRequest.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public PullRequestBody Pull;
        public PullRequest() {
        }
        public PullRequest(PullRequestBody Pull) {
            this.Pull = Pull;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class PullResponse {
        /// <summary>
        /// Same suffix-and-Name pattern: the field is PullResponse1 and the element read from the
        /// reply is PullResponse.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="PullResponse", Namespace="http://tempuri.org/", Order=0)]
        public PullResponseBody PullResponse1;
        public PullResponse() {
        }
        public PullResponse(PullResponseBody PullResponse1) {
            this.PullResponse1 = PullResponse1;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetRevisionsRequest {
        /// <summary>
        /// The GetRevisions element carries the paging body; the operation name comes from this
        /// field, not from the class.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public GetRevisionsRequestBody GetRevisions;
        public GetRevisionsRequest() {
        }
        public GetRevisionsRequest(GetRevisionsRequestBody GetRevisions) {
            this.GetRevisions = GetRevisions;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetRevisionsResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetRevisionsResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetRevisionsResponseBody GetRevisionsResponse1;
        public GetRevisionsResponse() {
        }
        public GetRevisionsResponse(GetRevisionsResponseBody GetRevisionsResponse1) {
            this.GetRevisionsResponse1 = GetRevisionsResponse1;
        }
    }

    /// <summary>
    /// The field ApplyChanges names the request element; its reply pairs with ApplyChangesResponse
    /// below.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ApplyChangesRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public ApplyChangesRequestBody ApplyChanges;
        public ApplyChangesRequest() {
        }
        public ApplyChangesRequest(ApplyChangesRequestBody ApplyChanges) {
            this.ApplyChanges = ApplyChanges;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ApplyChangesResponse {
        /// <summary>
        /// The body type is ApplyChangesResponseResponseBody, with a doubled Response, while the
        /// element read is ApplyChangesResponse.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ApplyChangesResponse", Namespace="http://tempuri.org/", Order=0)]
        public ApplyChangesResponseResponseBody ApplyChangesResponse1;
        public ApplyChangesResponse() {
        }
        public ApplyChangesResponse(ApplyChangesResponseResponseBody ApplyChangesResponse1) {
            this.ApplyChangesResponse1 = ApplyChangesResponse1;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ChangesApplicationRequest {
        /// <summary>
        /// The class drops the Get prefix but the field does not, so the element sent is
        /// GetChangesApplication; renaming the field to match the class would change the operation
        /// element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public ChangesApplicationRequestBody GetChangesApplication;
        public ChangesApplicationRequest() {
        }
        public ChangesApplicationRequest(ChangesApplicationRequestBody GetChangesApplication) {
            this.GetChangesApplication = GetChangesApplication;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ChangesApplicationResponse {
        /// <summary>
        /// Name ties the field to GetChangesApplicationResponse, so the class name
        /// ChangesApplicationResponse never appears on the wire.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetChangesApplicationResponse", Namespace="http://tempuri.org/", Order=0)]
        public ChangesApplicationResponseBody ChangesApplicationResponse1;
        public ChangesApplicationResponse() {
        }
        public ChangesApplicationResponse(ChangesApplicationResponseBody ChangesApplicationResponse1) {
            this.ChangesApplicationResponse1 = ChangesApplicationResponse1;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ApplyChangesResultRequest {
        /// <summary>
        /// The element sent is GetApplyChangeResult, with singular Change and a Get prefix, unlike
        /// the class name; it has to match the field name exactly.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public ApplyChangesResultRequestBody GetApplyChangeResult;
        public ApplyChangesResultRequest() {
        }
        public ApplyChangesResultRequest(ApplyChangesResultRequestBody GetApplyChangeResult) {
            this.GetApplyChangeResult = GetApplyChangeResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ApplyChangesResultResponse {
        /// <summary>
        /// Read from the element GetApplyChangeResultResponse; the field is named after the class
        /// with suffix 1 but is not serialized under that name.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetApplyChangeResultResponse", Namespace="http://tempuri.org/", Order=0)]
        public ApplyChangesResultResponseBody ApplyChangesResultResponse1;
        public ApplyChangesResultResponse() {
        }
        public ApplyChangesResultResponse(ApplyChangesResultResponseBody ApplyChangesResultResponse1) {
            this.ApplyChangesResultResponse1 = ApplyChangesResultResponse1;
        }
    }

}
